/*
 * Runs the main trading window. Load opens dated log files, starts a background log thread and
 * subscribes to server and global events. Shown reads the UserDefine flags, waits in a
 * message-pumping loop for the trade login, checks each account's certificate and calls
 * ConnToiQuote; a successful onQuoteLogined result runs InitData, which restores the saved window
 * layout on the first login. Incoming packages are routed by DT code to the report modules on the
 * UI thread through Invoke. LoadFormInfo turns layout rows in PublicVar.dsFormInfo into windows,
 * and SaveFormInfo turns open windows back into rows. FormClosing disconnects, unsubscribes, stops
 * logging and writes the layout and settings files.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ixsaFen;
using ZalnoDor.Query;
using Intelligence;
using ZalnoDor.Properties;

namespace ZalnoDor
{
    /// <summary>
    /// Main window. It shows the message grid and menus, connects and logs in to trade and quotes,
    /// routes server packages to the report modules, and saves or restores window layouts.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// This is the virtual grid's backing list. The newest message is at index 0.
        /// </summary>
        ArrayList MsgList = new ArrayList();
        /// <summary>
        /// These six fields are filled together by frmlogin_onUserLogin, which copies its six
        /// arguments into them unchanged. No other method in this class assigns them, so they keep
        /// the empty initial values until that handler runs.
        /// </summary>
        string _TradeIP = "";
        string _TradePort = "";
        string _QuoteIP = "";
        string _QuotePort = "";
        string _account = "";
        string _pwd = "";
        /// <summary>
        /// Set once the first-login layout load has run. On close it decides whether the layout
        /// files are rewritten.
        /// </summary>
        bool TemplateReadSuccess = false;


        #region 程式主視窗
        /// <summary>
        /// The UI language is read before InitializeComponent because the designer code calls
        /// ApplyResources, which picks resources by CurrentUICulture. If the culture were set after
        /// that call, menus and captions would stay in the default language. Only the value "en-US"
        /// switches culture, and any failure while reading the file is ignored, which keeps the
        /// default.
        /// </summary>
        public frmMain()
        {
            try
            {
                // Only the first row of the first table is consulted. If the UI_Language column is
                // missing, Variables.UI_Language keeps its current value.
                if (File.Exists(Application.StartupPath + "\\UserDefine.xml"))
                {
                    // The file is read into the shared PublicVar.dsUserDefine rather than a local
                    // dataset. frmMain_Shown later reads VersionModel, the server flags and the
                    // menu flags from the same dataset without opening the file again, so a
                    // failure here also leaves those later reads with no table to inspect.
                    PublicVar.dsUserDefine.ReadXml(Application.StartupPath + "\\UserDefine.xml");
                    if (PublicVar.dsUserDefine.Tables.Count > 0)
                    {
                        DataTable dtUserDefine = PublicVar.dsUserDefine.Tables[0];
                        if (dtUserDefine.Rows.Count > 0)
                        {
                            DataRow dtr = dtUserDefine.Rows[0];
                            if (dtUserDefine.Columns.Contains("UI_Language"))
                            {
                                // A blank UI_Language cell does not match "en-US" in the test
                                // below, so it leaves the thread culture as it was.
                                Variables.UI_Language = dtr["UI_Language"].ToString();
                            }
                        }
                    }
                }
                if (Variables.UI_Language == "en-US")
                {
                    // Only CurrentUICulture is set, and that is what selects localized resources.
                    // CurrentCulture, which drives number and date formatting, keeps the system
                    // setting, so parsing and the yyyyMMdd file-name formatting elsewhere in this
                    // form are not affected by the language choice.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Variables.UI_Language);
                }
            }
            catch (Exception ex)
            {
            }
            InitializeComponent();
            // Only the path strings are set here. The Export and Log folders themselves are
            // created in frmMain_Load, so nothing may write into them before Load has run.
            PublicVar.pathExport = Application.StartupPath + "\\Export"; //報表及組單儲存路徑
            PublicVar.pathLog = Application.StartupPath + "\\Log";       //紀錄檔案路徑
            // Load assigns Variables.pathExport again from the same start-up folder before the
            // library delegates are handed over, so the two assignments always hold the same text.
            Variables.pathExport = PublicVar.pathExport;
        }

        /// <summary>
        /// Prepares logging and event wiring before the window becomes visible; the trade and quote
        /// logins are left to frmMain_Shown. A failure at any step jumps to the catch at the end
        /// and skips every later step, including the event subscriptions, so the order of the steps
        /// decides how much of the setup survives an early error.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // This covers the gap between Load and frmMain_Shown. MenuEnables in frmMain_Shown
                // toggles this same strip, because menuStrip1 is a direct child of type MenuStrip,
                // so it is switched off again at the start of Shown and back on near its end, as
                // well as in InitData.
                menuStrip1.Enabled = false;
                // The batch file runs without a window, and Load waits for it for at most 3000 ms
                // before continuing.
                if(File.Exists(Application.StartupPath+@"\reg.bat"))
                {
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.FileName = Application.StartupPath + @"\reg.bat";
                    p.Start();
                    // WaitForExit with a timeout returns false if the batch is still running after
                    // 3000 ms. The result is not checked, so a longer batch keeps running
                    // alongside the program while Load continues.
                    p.WaitForExit(3000);
                }
                #region Grid訊息顯示表
                // The header text is passed as a literal here instead of coming from the
                // designer's resources, so it is the same whichever UI language was chosen in the
                // constructor.
                dgvMsgList.Columns.Add("MsgText", "訊息內容");
                // Row height and font come from PublicVar and override the 24 px row template that
                // InitializeComponent set earlier.
                dgvMsgList.RowTemplate.Height = PublicVar.GridRowHeight;
                dgvMsgList.Font = PublicVar.CommodityListfont;
                // Selection colours are set to the normal colours, so clicking a message does not
                // visibly highlight it.
                dgvMsgList.DefaultCellStyle.SelectionForeColor = dgvMsgList.DefaultCellStyle.ForeColor;
                dgvMsgList.DefaultCellStyle.SelectionBackColor = dgvMsgList.DefaultCellStyle.BackColor;

                // The column is 8 px narrower than the grid. dgvMsgList_Resize keeps that same
                // gap.
                dgvMsgList.Columns["MsgText"].Width = dgvMsgList.Width - 8;
                #endregion

                // The UI thread runs at Highest priority, and every event handler above is
                // marshalled onto this thread.
                System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;
                // The product version is copied into PublicVar here; the window title built at the
                // end of frmMain_Shown reads Application.ProductVersion directly instead.
                PublicVar.AppVer = Application.ProductVersion;

                // CreateDirectory also creates any missing parent folders. Export receives
                // Template.xml and every named layout template written by TemplateSetupCallBack,
                // so it must exist before any save.
                if (!Directory.Exists(PublicVar.pathExport))
                {
                    Directory.CreateDirectory(PublicVar.pathExport);
                }

                // The Log folder must exist before the writers below open files in it, because
                // File.Open and the StreamWriter path constructor do not create directories and
                // would throw instead.
                if (!Directory.Exists(PublicVar.pathLog))
                {
                    Directory.CreateDirectory(PublicVar.pathLog);
                }
                PublicVar.FillDebugLog("frmMain_Load!");
                
                // The yyyyMMdd prefix on log file names is what DeleteLog parses to remove files
                // older than 30 days.
                string date = DateTime.Today.ToString("yyyyMMdd");
                // The file is opened in append mode with AutoFlush on, so restarting on the same
                // day continues the same file and each line reaches disk immediately.
                PublicVar.swTradeLog = new StreamWriter(PublicVar.pathLog + "\\" + date + "Lanverel_TradeLog.csv", true, Encoding.Default);
                // With AutoFlush on, every write goes straight through to the file stream, so
                // lines written shortly before the close-time abort of the log thread are not left
                // sitting in the writer's buffer.
                PublicVar.swTradeLog.AutoFlush = true;

                // FileShare.Read lets other programs read the message log while it is held open
                // for writing.
                FileStream fileMSGLog = File.Open(PublicVar.pathLog + "\\" + date + "Lanverel_Message.log", FileMode.Append, FileAccess.Write, FileShare.Read);
                // On the .NET Framework, Encoding.Default is the machine's ANSI code page, so the
                // bytes of this log and of the trade CSV depend on the regional settings of the
                // computer that writes them.
                PublicVar.swMessageLog = new StreamWriter(fileMSGLog, Encoding.Default);
                // AutoFlush here matters for the same reason as for the trade log: FormClosing
                // closes this writer one second after signalling shutdown, and anything still
                // buffered at that point would depend on Close alone.
                PublicVar.swMessageLog.AutoFlush = true;

                #region 啟動holding save 執行緒
                // The logging thread is a background thread, so it cannot keep the process alive.
                // FormClosing aborts it after a one-second wait.
                savMsgLog sm = new savMsgLog();
                // The thread is stored in PublicVar.saveMessage so that FormClosing can abort it.
                // The savMsgLog instance is referenced only through the thread's start delegate
                // and is not kept anywhere else in this form.
                PublicVar.saveMessage = new Thread(new ThreadStart(sm.SaveLog));
                // SetApartmentState has to be called before Start; calling it on a thread that is
                // already running throws, which would skip the rest of Load through the catch.
                PublicVar.saveMessage.SetApartmentState(System.Threading.ApartmentState.STA);
                PublicVar.saveMessage.IsBackground = true;
                PublicVar.saveMessage.Start();
                #endregion 

                #region KGIDLL 變數賦予方法
                // These delegates are handed to the library before the trade and quote events are
                // wired below, so library logging and callbacks are already in place when the
                // first server event arrives.
                Variables.debugWriter = new WriteDebugLogDelegate(PublicVar.FillDebugLog);
                Variables.msgWriter = new WriteMsgLogDelegate(PublicVar.FillMsgLog);
                Variables.commodityCallBack = new ixsaFen.LastCommodityDelegate(PublicVar.LastCommodityCallBack);
                Variables.accountCallBack = new ixsaFen.AccountDelegate(PublicVar.LastAccountCallBack);
                Variables.pathExport = Application.StartupPath + "\\Export";

                #endregion

                #region 元件事件與方法的賦予
                // Server events may be raised off the UI thread. Each handler therefore marshals
                // its work to the form through Invoke, which blocks the raising thread until the
                // work is done.
                PublicVar.tct.onTradeLogined += new TradeComTrade.TradeLoginedHandle(tct_onTradeLogined);
                // FormClosing removes these handlers with -=. That works because a new delegate
                // built from the same method and the same target compares equal to the one added
                // here, and removing a delegate that was never added does nothing.
                PublicVar.tct.onTradeComReceiveMessage += new TradeComTrade.TradeComReceiveMessageHandle(tct_onTradeComReceiveMessage);
                PublicVar.iQ.onQuoteLogined += new iQuote.QuoteLoginedHandle(iQ_onQuoteLogined);
                PublicVar.iQ.onQuoteComReceiveMessage += new iQuote.QuoteComReceiveMessageHandle(iQ_onQuoteComReceiveMessage);
                PublicVar.onTradeReturn += new PublicVar.TradeReturnHandle(PublicVar_onTradeReturn);
                // Trade boxes requested through GlobalEvents are created by this form with
                // Show(this), which makes frmMain their owner. The hotkey search, the MIT
                // propagation and the template loader all look only at OwnedForms, so boxes must
                // be opened this way to be found.
                GlobalEvents.onOpenTradeBox += new GlobalEvents.OpenTradeBoxHandle(GlobalEvents_onOpenTradeBox);
                TradeBoxFunction.onPressTradeBoxHotKey += new TradeBoxFunction.PressTradeBoxHotKeyHandle(TradeBoxFunction_onPressTradeBoxHotKey);
                #endregion

                #region 組合交易下單
                // The group-trade status label stays hidden unless UserDefine sets GroupTrade to
                // "Y".
                tssGroupTrade.Visible = false;
                #endregion
            }
            catch (Exception ex)
            {
                // Only the message text is logged here, without a stack trace. Because every step
                // of Load shares this one catch, the log line is the only sign that later steps,
                // such as event wiring, did not run.
                PublicVar.FillDebugLog(ex.Message);
            }
        }

        /// <summary>
        /// The hotkey event is handled synchronously on the UI thread. Only switching between trade
        /// boxes needs a symbol; a null or empty symbol does nothing.
        /// </summary>
        private void TradeBoxFunction_onPressTradeBoxHotKey(TradeBoxFunction.TradeBoxHotKeyEnum func, string symbol)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    switch (func)
                    {
                        case TradeBoxFunction.TradeBoxHotKeyEnum.QueryPosition:
                            // GlobalFunction.GetOI is called with the argument "A". DoEvents
                            // afterwards processes pending window messages before the handler
                            // returns, which can run other event handlers re-entrantly while this
                            // invoked delegate is still on the stack.
                            GlobalFunction.GetOI("A");
                            Application.DoEvents();
                            break;
                        case TradeBoxFunction.TradeBoxHotKeyEnum.QueryFinacial:
                            // The menu handler is reused here; it ignores its sender and
                            // arguments, so passing null is fine.
                            完整帳務ToolStripMenuItem_Click(null, null);
                            break;
                        case TradeBoxFunction.TradeBoxHotKeyEnum.SwitchTradeBox:
                            if (symbol == null)
                                return;
                            if (symbol == "")
                                return;
                            // Only boxes shown with this form as owner are searched, and the first
                            // box whose symbol matches wins. Only the A variant moves focus to the
                            // quantity field, and only when TradeBoxAutoFocusInQty is on.
                            foreach (Form frm in this.OwnedForms)
                            {
                                // The cast is chosen by the form's Name, not its runtime type. If
                                // a form carried one of these names without being that class, the
                                // as-cast would yield null, reading TBitem would throw, and the
                                // outer catch would log it and end the whole search rather than
                                // moving to the next box.
                                switch (frm.Name)
                                {
                                    case "frmTradeBox":
                                        if (BringTradeBoxToFront(frm, (frm as frmTradeBox).TBitem, symbol))
                                        {
                                            if (PublicVar.TradeBoxAutoFocusInQty)
                                            {
                                                (frm as frmTradeBox).SetFocusInQty();
                                            }
                                            return;
                                        }
                                        break;
                                    case "frmTradeBox_B":
                                        if (BringTradeBoxToFront(frm, (frm as frmTradeBox_B).TBitem, symbol))
                                        {
                                            return;
                                        }
                                        break;
                                    case "frmTradeBox_C":
                                        if (BringTradeBoxToFront(frm, (frm as frmTradeBox_C).TBitem, symbol))
                                        {
                                            return;
                                        }
                                        break;
                                    case "frmTradeBox_D":
                                        if (BringTradeBoxToFront(frm, (frm as frmTradeBox_D).TBitem, symbol))
                                        {
                                            return;
                                        }
                                        break;
                                }
                            }
                            // Reaching this point means no owned box showed the requested symbol.
                            // Nothing new is opened, so the hotkey has no visible effect in that
                            // case.
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(this.Name + ".TradeBoxFunction_onPressTradeBoxHotKey:" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// Symbols must match exactly, case included. Any exception is logged and treated as no
        /// match, so the search moves on to the next box.
        /// </summary>
        private bool BringTradeBoxToFront(Form frm, TradeBoxItem tbItem, string symbol)
        {
            try
            {
                if (tbItem.Symbol == symbol)
                {
                    // BringToFront raises the window in z-order and Focus then asks for keyboard
                    // input. Focus returns false if the form cannot take focus; that result is
                    // ignored, and the box still counts as a match.
                    frm.BringToFront();
                    frm.Focus();
                    return true;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".BringTradeBoxToFront:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// LoginType 'G' never gets a trade box. lastFormNo is incremented before the box is
        /// created, so each box gets a number not used by an earlier box. A UserDefineVersion other
        /// than B, C or D, empty included, opens the A variant.
        /// </summary>
        private void GlobalEvents_onOpenTradeBox(string company, string account, string symbol, int qty, string timeInForce)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    if (Variables.LoginType == 'G')
                    {
                        return;
                    }

                    // Worked example: with lastFormNo at 4, the counter becomes 5 and the new box
                    // is created as box 5; the next box opened by any path that increments first
                    // will then be 6.
                    PublicVar.lastFormNo++;
                    // UserDefineVersion is set from the VersionModel column in frmMain_Shown, both
                    // before the trade login and again after the quote connection is requested.
                    if (PublicVar.UserDefineVersion == "B")
                    {
                        var frmTradeBox_B = new frmTradeBox_B(PublicVar.lastFormNo);
                        // Show(this) makes frmMain the owner of the box. Owned forms are closed
                        // with their owner, and the OwnedForms-based searches elsewhere in this
                        // form find them.
                        frmTradeBox_B.Show(this);
                        // SetData is called after Show, so the form's Load has already run when
                        // the data arrive.
                        frmTradeBox_B.SetData(company, account, symbol, qty, timeInForce);
                    }
                    else if (PublicVar.UserDefineVersion == "C")
                    {
                        var frmTradeBox_C = new frmTradeBox_C(PublicVar.lastFormNo);
                        frmTradeBox_C.Show(this);
                        frmTradeBox_C.SetData(company, account, symbol, qty, timeInForce);
                    }
                    else if (PublicVar.UserDefineVersion == "D")
                    {
                        var frmTradeBox_D = new frmTradeBox_D(PublicVar.lastFormNo);
                        frmTradeBox_D.Show(this);
                        frmTradeBox_D.SetData(company, account, symbol, qty, timeInForce);
                    }
                    else
                    {
                        var frmTradeBox = new frmTradeBox(PublicVar.lastFormNo);
                        frmTradeBox.Show(this);
                        frmTradeBox.SetData(company, account, symbol, qty, timeInForce);
                    }
                    // Every new trade box restarts the query timer, including in versions A and E
                    // where startup does not start it.
                    PublicVar.tct.StartQueryTimer();
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(this.Name + ".GlobalEvents_onOpenTradeBox:" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// Each DT code selects the concrete package type to cast to. If a package does not match
        /// the type its code implies, the cast throws and is logged, and the package is dropped.
        /// </summary>
        void iQ_onQuoteComReceiveMessage(Package.PackageBase package)
        {
            // Invoke runs the dispatch on the UI thread and blocks the raising thread until
            // QuoteReport has handled the package, so a slow report update delays the next package
            // raised from that same thread.
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    switch (package.DT)
                    {
                        // 20020 and 20022 are both cast to PI20020, and 20080 and 20082 below
                        // share PI20080. Each case casts before the call, so the SetQuote overload
                        // is chosen by that static type at compile time.
                        case 20020:
                        case 20022:
                            {
                                QuoteReport.SetQuote((Package.PI20020)package);
                                break;
                            }
                        // 20026 has its own package type. If a package's runtime type differs from
                        // the one its code implies, the InvalidCastException is thrown before
                        // SetQuote is reached, so QuoteReport never sees a half-handled package.
                        case 20026:
                            {
                                QuoteReport.SetQuote((Package.PI20026)package);
                                break;
                            }
                        case 20080:
                        case 20082:
                            {
                                QuoteReport.SetQuote((Package.PI20080)package);
                                break;
                            }
                        case 20021:
                            {
                                QuoteReport.SetQuote((Package.PI20021)package);
                                break;
                            }
                        case 30026:
                            {
                                QuoteReport.SetQuote((Package.PI30026)package);
                                break;
                            }
                        case 31001:
                            {
                                QuoteReport.SetQuote((Package.PI31001)package);
                                break;
                            }
                        case 31011:
                            {
                                QuoteReport.SetQuote((Package.PI31011)package);
                                break;
                            }
                        case 31026:
                            {
                                QuoteReport.SetQuote((Package.PI31026)package);
                                break;
                            }
                        case 40026:
                            {
                                QuoteReport.SetQuote((Package.PI40026)package);
                                break;
                            }
                        case 40020:
                            {
                                QuoteReport.SetQuote((Package.PI40020)package);
                                break;
                            }
                        case 40080:
                            {
                                QuoteReport.SetQuote((Package.PI40080)package);
                                break;
                            }
                        // 40015 is explicitly ignored so that it does not reach the default branch
                        // below, which would otherwise treat it as a 4xxxx quote.
                        case 40015:
                            {
                                break;
                            }
                        default:
                            {
                                // Any code not listed whose decimal form starts with "4" is
                                // handled as PI31026. Codes starting with any other digit are
                                // silently dropped.
                                if (package.DT.ToString().StartsWith("4"))
                                {
                                    // Worked example: an unlisted code 41000 formats as "41000",
                                    // which starts with "4", so it is cast to PI31026 and passed
                                    // on. 40015 never reaches this branch, and a code such as
                                    // 50001 falls through to the break without any call.
                                    QuoteReport.SetQuote((Package.PI31026)package);
                                }
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(this.Name + ".iQ_onQuoteComReceiveMessage:" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// Trade packages are routed by DT. The 16xx codes go to the financial report. 2002/3302
        /// are acknowledgements, 2010/3310 are order reports and 2011/3311 are fills; each pair
        /// shares one handler. Unlisted codes are ignored.
        /// </summary>
        void tct_onTradeComReceiveMessage(Package.PackageBase package)
        {
            // Like the quote path, each trade package is handled on the UI thread through Invoke,
            // so order, acknowledgement and fill reports reach their modules one at a time in the
            // order the packages were raised.
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    TimeSpan sTimespan,eTimeSpan;
                    System.DateTime ss = DateTime.Now;
                    sTimespan = new TimeSpan(ss.Ticks);
                    switch (package.DT)
                    {
                        case 1601:
                            {
                                // The financial report methods receive the base package without a
                                // cast, so each one decides how to read the package itself, unlike
                                // the quote path, which casts before calling SetQuote.
                                FinacialReport.Report1601(package);
                                break;
                            }
                        case 1614:
                            {
                                FinacialReport.Report1614(package);
                                break;
                            }
                        case 1616:
                            {
                                FinacialReport.Report1616(package);
                                break;
                            }
                        case 1618:
                            {
                                FinacialReport.Report1618(package);
                                break;
                            }
                        case 1624:
                            {
                                FinacialReport.Report1624(package);
                                break;
                            }
                        case 1626:
                            {
                                FinacialReport.Report1626(package);
                                break;
                            }
                        case 2002:
                        case 3302:
                            {
                                OrderReport.SetAckReport(package);
                                break;
                            }
                        case 2010:
                        case 3310:
                            {
                                OrderReport.SetReport(package);
                                break;
                            }
                        case 2011:
                        case 3311:
                            {
                                MatchReport.SetReport(package);
                                break;
                            }
                        default:
                            break;
                    }
                    System.DateTime ee = DateTime.Now;
                    eTimeSpan = new TimeSpan(ee.Ticks);
                    TimeSpan spTimeSpan = eTimeSpan.Subtract(sTimespan).Duration();
                }
                catch (Exception ex)
                {

                    // This catch logs the exception source and stack trace together with the
                    // message, giving more detail than the message-only logging used by most other
                    // handlers in this form.
                    PublicVar.FillDebugLog(string.Format("frmMain.tct_onTradeComReceiveMessage:{0}:{1}:{2}", ex.Source, ex.StackTrace, ex.Message));
                }
            }));
        }

        /// <summary>
        /// Only Match returns are considered. The MIT window opens only when stop-profit and MIT
        /// are both on and MITTrade has at least one row.
        /// </summary>
        private void PublicVar_onTradeReturn(string Company, string ActNo, string OrderNo, string ComID, string RtnType, string BS)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // This early return sits outside the try, so it runs before any other check. The
                // comparison uses the text of ReturnTypeEnum.Match, so RtnType has to carry
                // exactly that enum name for a return to count.
                if (RtnType != ReturnTypeEnum.Match.ToString()) return;
                try
                {
                    if (PublicVar.StopProfit && MITTrade.MITEnable ==true && MITTrade.RowCount > 0)
                    {
                        // Application.OpenForms is searched instead of OwnedForms because
                        // frmMITTrade is shown without an owner and would not appear among owned
                        // forms.
                        foreach(Form form in Application.OpenForms)
                        {
                            // Matching is by Name, so while a frmMITTrade window is open, further
                            // Match returns do nothing. A new window is created only when no open
                            // form of any owner has that name.
                            if (form.Name == "frmMITTrade") return;
                        }
                        frmMITTrade mt = new frmMITTrade();
                        mt.Show();
                    }
                }
                catch (Exception ex)
                {
                    // The format places the arguments out of order on purpose of the placeholders:
                    // a failure logs as PublicVar_onTradeReturn:OrderNo--ActNo:Source:Message,
                    // with the order number first.
                    PublicVar.FillDebugLog(string.Format("PublicVar_onTradeReturn:{3}--{2}:{0}:{1}", ex.Source, ex.Message, ActNo, OrderNo));
                }
            }));
        }

        /// <summary>
        /// Only indexes 1–5 map to a menu item; any other value returns null.
        /// </summary>
        private ToolStripMenuItem GetToolStripMenuItem(int index)
        {
            try
            {
                switch (index)
                {
                    // Index 1 corresponds to the first template row, because ShowTemplate
                    // increments its counter before each call.
                    case 1:
                        return this.版面1ToolStripMenuItem;
                    case 2:
                        return this.版面2ToolStripMenuItem;
                    case 3:
                        return this.版面3ToolStripMenuItem;
                    case 4:
                        return this.版面4ToolStripMenuItem;
                    case 5:
                        return this.版面5ToolStripMenuItem;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".GetToolStripMenuItem:" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// All five items are hidden first, then item n gets the name of template row n.
        /// GetToolStripMenuItem returns null after the fifth row, which ends the loop in the catch,
        /// leaving the items already filled visible.
        /// </summary>
        private void ShowTemplate()
        {
            try
            {
                // dsTemplate must already hold a table. If Tables[0] does not exist, the indexing
                // throws right after the five items are hidden, and every template item stays
                // hidden.
                int version = 0;
                this.版面1ToolStripMenuItem.Visible = false;
                this.版面2ToolStripMenuItem.Visible = false;
                this.版面3ToolStripMenuItem.Visible = false;
                this.版面4ToolStripMenuItem.Visible = false;
                this.版面5ToolStripMenuItem.Visible = false;
                ToolStripMenuItem ittem;
                foreach (DataRow dr in PublicVar.dsTemplate.Tables[0].Rows)
                {
                    // Worked example: three template rows make items 1 to 3 visible with the three
                    // template names, while items 4 and 5 stay hidden from the reset above.
                    version++;
                    ittem = GetToolStripMenuItem(version);
                    ittem.Text = dr["TemplateName"].ToString();
                    ittem.Visible = true;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".ShowTemplate:" + ex.Message);
            }
        }

        /// <summary>
        /// InitData is called on every successful quote login, but the layout, templates and
        /// per-account order settings load only while firstLogin is true. Reconnects therefore keep
        /// the windows that are already open.
        /// </summary>
        private void InitData()
        {
            // InitData is called from inside the invoked delegate of iQ_onQuoteLogined, which
            // already runs on the UI thread, so this Invoke runs its delegate inline and returns
            // only after the first-login work is complete.
            this.Invoke(new MethodInvoker(() =>
            {
                MethodInvoker method = null;
                try
                {
                    #region 第一次啟動
                    if (PublicVar.firstLogin)
                    {
                        PublicVar.FillMsgLog("載入表單資訊");
                        if (method == null)
                            method = () =>
                        {
                            string templateName = "";
                            // If ReadTemplate names a template, that file under Export is loaded.
                            // Otherwise the default layout file under Log is loaded.
                            // TemplateReadSuccess is set either way, because LoadFormInfo catches
                            // its own errors.
                            if (PublicVar.ReadTemplate(ref templateName))
                            {
                                // Named templates live under Export next to Template.xml, while
                                // the default layout lives under Log. Both are read by the same
                                // LoadFormInfo, which clears dsFormInfo before reading, so only
                                // one of the two files ever supplies the rows.
                                LoadFormInfo(PublicVar.pathExport + "\\" + templateName);
                            }
                            else
                            {
                                LoadFormInfo(PublicVar.pathLog + "\\" + PublicVar.FormXmlFile);
                            }
                            TemplateReadSuccess = true;
                        };
                        // Invoke called from the thread that owns the form runs the delegate
                        // immediately, so the layout is fully loaded before ShowTemplate and the
                        // settings below run.
                        this.Invoke(method);
                        // The template menu is rebuilt from dsTemplate here. Later changes to
                        // templates come through TemplateSetupCallBack, which calls ShowTemplate
                        // again after each save or delete.
                        ShowTemplate();

                        PublicVar.FillMsgLog("啟動損益模組");
                        PublicVar.ReadOrderByAccountSetting();
                        PublicVar.FillMsgLog("載入帳號設定");
                    }
                    #endregion

                    #region 第二次以上登入
                    // A table is guaranteed here because SaveFormInfo and FormClosing index
                    // Tables[0] directly.
                    if (PublicVar.dsFormInfo.Tables.Count <= 0)
                    {
                        PublicVar.dsFormInfo.Tables.Add(ixsaFen.Function.FormPosit());
                    }
                    #endregion

                    #region log訊息提示
                    PublicVar.FillMsgLog("歡迎使用!!");
                    #endregion

                    // The menu disabled in Load becomes usable only at this point, after the first
                    // quote login has finished its setup.
                    menuStrip1.Enabled = true;
                    // firstLogin is cleared last. If anything above throws, the catch skips this
                    // line, firstLogin stays true, and the next successful quote login repeats the
                    // first-login load.
                    PublicVar.firstLogin = false;
                }
                catch (Exception ex)
                {
                    // ex.ToString includes the exception type and stack trace, unlike the
                    // Message-only logging used by most handlers here.
                    PublicVar.FillDebugLog(this.Name + ".InitData:" + ex.ToString());
                }

            }));
        }

        /// <summary>
        /// The quote status panel turns green or red. Custom layout setup stays disabled until a
        /// successful login has run InitData.
        /// </summary>
        void iQ_onQuoteLogined(bool LoginSuccess)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                // The debug line is written for both outcomes, before LoginSuccess is examined.
                PublicVar.FillDebugLog("Quote Logined");
                ssPanel1.BackColor = LoginSuccess == true ? System.Drawing.Color.Green : System.Drawing.Color.Red;
                // Gold is chosen in both branches, so only the background colour tells success
                // from failure.
                ssPanel1.ForeColor = LoginSuccess == true ? System.Drawing.Color.Gold : System.Drawing.Color.Gold;

                // Disabling first and re-enabling only after InitData means that a failed login
                // following a good one leaves the layout setup item disabled until the next
                // success.
                自設版面ToolStripMenuItem.Enabled = false;
                if (LoginSuccess)
                {
                    InitData();
                    自設版面ToolStripMenuItem.Enabled = true;
                }
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog(this.Name + ".iQ_onQuoteLogined:" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// This runs on every trade login result. It sets the status colour, MIT visibility, and
        /// menu access by LoginType: 'G' loses multi-account setup and order entry, and only 'S'
        /// gets order settings and the max-order control.
        /// </summary>
        void tct_onTradeLogined(bool LoginSuccess)
        {
            // Unlike the other handlers, the try here wraps the Invoke call itself. Invoke
            // rethrows an exception from the delegate on the calling thread, so failures inside
            // the UI update arrive in this catch.
            MethodInvoker method = null;
            try
            {
                if (method == null)
                    method = () =>
                    {
                        ssPanel2.BackColor = LoginSuccess == true ? System.Drawing.Color.Green : System.Drawing.Color.Red;
                        ssPanel2.ForeColor = LoginSuccess == true ? System.Drawing.Color.Gold : System.Drawing.Color.Gold;
                        #region MIT功能顯示
                        // The MIT menu and the MIT status panel follow PublicVar.MITEnables as it
                        // stands when each login result arrives, whether the login succeeded or
                        // not.
                        交易精靈ToolStripMenuItem.Visible = PublicVar.MITEnables;
                        ssPanelMIT.Visible = PublicVar.MITEnables;
                        #endregion

                        #region 多重帳號設定與下單設定
                        // Worked example: for 'A', or any value other than 'G' and 'S',
                        // multi-account setup is shown and order settings are hidden, and
                        // bMaxOrderControl becomes false.
                        多帳號設定ToolStripMenuItem.Visible = (Variables.LoginType != 'G');
                        下單設定ToolStripMenuItem.Visible = (Variables.LoginType == 'S');
                        PublicVar.bMaxOrderControl = (Variables.LoginType == 'S');
                        if (Variables.LoginType == 'S')
                        {
                            // LoginSuccess is not tested in this block, so an 'S' login reloads
                            // the order-control settings on every login result, successful or not.
                            PublicVar.LoadOrderControlSetting();
                        }
                        #endregion

                        #region 閃電下單系統
                        // This can only hide the order menu, never show it, so a hide already
                        // applied in Shown for 'A' accounts is preserved.
                        if (下單ToolStripMenuItem.Visible)
                        {
                            下單ToolStripMenuItem.Visible = (Variables.LoginType != 'G');
                        }
                        #endregion
                    };
                this.Invoke(method);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".tct_onTradeLogined:" + ex.Message);
            }

        }

        /// <summary>
        /// Messages are inserted at index 0, so row 0 of the virtual grid is always the newest.
        /// Setting RowCount makes the grid ask again for values. Every exception is swallowed,
        /// including failures from Invoke.
        /// </summary>
        void PublicVar_onFITSSystemMessage(string MsgText)
        {
            // MsgList is changed only inside the invoked delegate, so every insert and every
            // CellValueNeeded read happen on the UI thread and need no lock.
            MethodInvoker method = null;
            try
            {
                if (method == null)
                    method = () =>
                    {
                        MsgList.Insert(0, MsgText);
                        // Worked example: with three messages stored, a fourth is inserted at
                        // index 0 and RowCount becomes 4; the message that was row 0 is now served
                        // from index 1.
                        dgvMsgList.RowCount = MsgList.Count;
                    };
                this.Invoke(method);
            }
            catch
            { }
        }

        /// <summary>
        /// 刪除版本B的大價快捷鍵
        /// </summary>
        private void DeleteVersionBSpreadHotKey()
        {
            // Rows are removed from the loaded dataset only. frmMain_Shown calls this right after
            // LoadShortKey, so the hotkey file written by FormClosing omits the 'B8' rows removed
            // at startup.
            try
            {
                // Select returns a separate array, so removing those rows from the table while
                // looping over the array is allowed. A missing ShortKey table throws and is
                // ignored.
                var aRows = PublicVar.dsShortKey.Tables["ShortKey"].Select("Kind='B8'");
                if (aRows.Length > 0)
                {
                    foreach (var aRow in aRows)
                    {
                        PublicVar.dsShortKey.Tables["ShortKey"].Rows.Remove(aRow);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Shutdown order matters. systemEnable is cleared and both connections are disposed first.
        /// Handlers are then removed so no server callback can Invoke onto a closing form. Only
        /// after that are the logging thread and writers stopped and the layout saved.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                PublicVar.systemEnable = false;


                PublicVar.tct.ConnectDispose();
                if (PublicVar.iQ != null)
                {
                    PublicVar.iQ.ConnectDispose();
                }

                //事件反註冊
                PublicVar.tct.onTradeLogined -= new TradeComTrade.TradeLoginedHandle(tct_onTradeLogined);
                PublicVar.iQ.onQuoteLogined -= new iQuote.QuoteLoginedHandle(iQ_onQuoteLogined);
                PublicVar.tct.onTradeComReceiveMessage -= new TradeComTrade.TradeComReceiveMessageHandle(tct_onTradeComReceiveMessage);
                PublicVar.iQ.onQuoteComReceiveMessage -= new iQuote.QuoteComReceiveMessageHandle(iQ_onQuoteComReceiveMessage);
                PublicVar.onTradeReturn -= new PublicVar.TradeReturnHandle(PublicVar_onTradeReturn);
                // onFITSSystemMessage and OnWizardEnable were subscribed in frmMain_Shown rather
                // than in Load, and are removed here together with the handlers added in Load.
                PublicVar.onFITSSystemMessage -= new PublicVar.FITSSystemMessageHandle(PublicVar_onFITSSystemMessage);
                PublicVar.OnWizardEnable -= new PublicVar.WizardHandel(PublicVar_OnWizardEnable);
                GlobalEvents.onOpenTradeBox -= new GlobalEvents.OpenTradeBoxHandle(GlobalEvents_onOpenTradeBox);

                // This gives the background log thread one second to write pending messages before
                // it is aborted and the writers it uses are closed. The UI thread is blocked for
                // that second.
                Thread.Sleep(1000);
                // Abort raises ThreadAbortException inside SaveLog at whatever point it has
                // reached, so a message it has not written by then is not written.
                PublicVar.saveMessage.Abort();
                // Close flushes the writer and releases the file. Calling Dispose afterwards has
                // no further effect on a StreamWriter.
                PublicVar.swTradeLog.Close();
                PublicVar.swTradeLog.Dispose();
                PublicVar.swMessageLog.Close();
                PublicVar.swMessageLog.Dispose();

                // After a failed login, nothing is saved, so the layout, hotkey and settings files
                // from the last good session stay as they are.
                if (PublicVar.LoginFail)
                {
                    return;
                }
                // The default layout file is rewritten only if a layout was loaded this session or
                // the file does not exist yet. A session that never got that far keeps the
                // existing file.
                if (TemplateReadSuccess||!File.Exists(PublicVar.pathLog + "\\" + PublicVar.FormXmlFile))
                {
                    if (File.Exists(PublicVar.pathLog + "\\" + PublicVar.FormXmlFile))
                    {
                        File.Delete(PublicVar.pathLog + "\\" + PublicVar.FormXmlFile);
                    }
                    // dt is the table object held inside dsFormInfo, not a copy, so clearing and
                    // refilling it here changes exactly what dsFormInfo.WriteXml writes below.
                    DataTable dt = PublicVar.dsFormInfo.Tables[0];
                    int sNo = 0;
                    // Rows are rebuilt from scratch. FormNo is the position in
                    // Application.OpenForms, starting at 1, and frmMain itself is included.
                    dt.Clear();
                    // Application.OpenForms includes windows shown without an owner as well as
                    // owned ones, so every open window gets a row, not only those found through
                    // OwnedForms.
                    foreach (Form frm in Application.OpenForms)
                    {
                        sNo++;
                        // Worked example: if the open forms are frmMain followed by two trade
                        // boxes, the rows get FormNo 1, 2 and 3, and on the next start the boxes
                        // reopen as form numbers 2 and 3.
                        SaveFormInfo(frm, ref dt, sNo);
                    }

                    // Template.xml keeps the template list under Export, while the layout, hotkey
                    // and special-function files are written under Log.
                    PublicVar.dsTemplate.WriteXml(PublicVar.pathExport + "\\Template.xml");
                    PublicVar.dsFormInfo.WriteXml(PublicVar.pathLog + "\\" + PublicVar.FormXmlFile);

                    //C價快捷件與特殊功能貢儲存
                    PublicVar.dsShortKey.WriteXml(PublicVar.pathLog + "\\" + PublicVar.ShortKeyFile);
                    PublicVar.dsSpecialFun.WriteXml(PublicVar.pathLog + "\\" + PublicVar.SpecialFunFile);
                    // Fee settings go to the start-up folder itself, not to Log or Export.
                    PublicVar.calculator.SaveFeeSettings(Application.StartupPath);
                }
                // The report modules and datasets are released only after everything they hold has
                // been written to disk above.
                OpenPosition.Dispose();
                WorkingOrder.Dispose();
                OpenPositionDetail.Dispose();
                FinacialReport.Dispose();
                QuoteReport.Dispose();

                PublicVar.dsTrade.Dispose();
                PublicVar.dsFormInfo.Dispose();
                PublicVar.dsShortKey.Dispose();
                PublicVar.dsSpecialFun.Dispose();
                PublicVar.dsTemplate.Dispose();
                DeleteVersionBSpreadHotKey();  // 刪除大價快捷鍵

                // Settings are saved again at shutdown so changes made during the session are
                // kept.
                ixsaFen.Function.SaveConfig(Application.StartupPath, PublicVar.ps);
                // DeleteLog runs after both log writers are closed, so none of the files it
                // inspects is held open by this process; today's files are never older than the
                // cutoff anyway.
                DeleteLog();

                //檢查自動更新
                if (File.Exists(Application.StartupPath + @"\JalriTixNew.exe"))
                {
                    if (File.Exists(Application.StartupPath + @"\JalriTix.exe"))
                    {
                        // The current executable is kept under a name with today's yyyyMMdd
                        // appended. File.Move throws if that name already exists, so a second swap
                        // on the same day would end in the catch below.
                        File.Move(Application.StartupPath + @"\JalriTix.exe", Application.StartupPath + @"\JalriTix" + DateTime.Today.ToString("yyyyMMdd") + ".exe");
                    }
                    // The new file takes the original name only after the old file has moved away,
                    // because File.Move does not overwrite an existing target.
                    File.Move(Application.StartupPath + @"\JalriTixNew.exe", Application.StartupPath + @"\JalriTix.exe");
                }
                // The runtime looks for localized satellite resources in a folder named after the
                // culture, so the en-US folder is created if it is missing.
                if(!Directory.Exists(Application.StartupPath+@"\en-US"))
                {
                    Directory.CreateDirectory(Application.StartupPath + @"\en-US");
                }
                Application.Exit();
            }
            catch (Exception ex)
            {
                // The log writers are already closed by this point, so the error is written to the
                // console. In a windowed application it is visible only when a console is
                // attached.
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Log files are pruned by the first eight characters of their name, which Load writes as
        /// yyyyMMdd. The cutoff is today minus 30 days in the same yyyyMMdd form. Comparing those
        /// digit strings as integers orders them the same way as the dates, so a smaller number
        /// means an older file. Files whose first eight characters are not all digits are never
        /// deleted.
        /// </summary>
        private void DeleteLog()
        {
            try
            {
                // GetFiles returns only the files directly inside Log; subfolders and their
                // contents are left alone.
                string[] strs = Directory.GetFiles(PublicVar.pathLog);
                // Worked example: a file dated exactly 30 days ago parses to the same number as
                // refDate and is kept, while a file dated 31 days ago is smaller and is deleted.
                int refDate = int.Parse(DateTime.Today.AddDays(-30).ToString("yyyyMMdd"));
                foreach (string v in strs)
                {
                    FileInfo fi = new FileInfo(v);
                    string yyyymmdd = fi.Name.Substring(0, 8);
                    int fileDate;
                    if (int.TryParse(yyyymmdd, out fileDate))
                    {
                        if (fileDate < refDate)
                        {
                            // The first Delete that fails, for example on a file another program
                            // holds open, jumps to the catch, and the remaining files are left for
                            // the next close.
                            fi.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog("frmMain", "DeleteLog", ex);
            }
        }
        #endregion

        #region EVTAVIK Lanverel Function
        /// <summary>
        /// This is used when restoring a layout with a stored form number. It raises lastFormNo to
        /// at least that number so that boxes opened later do not reuse it.
        /// </summary>
        private void ShowTradeBoxForm(int formno)
        {
            // 'G' logins get no box even from a saved layout, so box rows in a layout are skipped
            // for that login type.
            if (Variables.LoginType == 'G')
            {
                return;
            }
            if (PublicVar.UserDefineVersion == "B")
            {
                var frmTradeBox_B = new frmTradeBox_B(formno);
                frmTradeBox_B.Show(this);
            }
            else if (PublicVar.UserDefineVersion == "C")
            {
                var frmTradeBox_C = new frmTradeBox_C(formno);
                frmTradeBox_C.Show(this);
            }
            else if (PublicVar.UserDefineVersion == "D")
            {
                var frmTradeBox_D = new frmTradeBox_D(formno);
                frmTradeBox_D.Show(this);
            }
            else
            {
                
                var frmTradeBox = new frmTradeBox(formno);
                frmTradeBox.Show(this);
            }
            // 紀錄開啟最大 formno 值, 否則  tbitem.FormNo 可能會重覆
            if (PublicVar.lastFormNo < formno)
            {
                PublicVar.lastFormNo = formno;
            }

            // The query timer is restarted once per restored box, the same as when a box is opened
            // from the menu or through GlobalEvents.
            PublicVar.tct.StartQueryTimer();
        }

        /// <summary>
        /// If the hotkey file fails to load, the failure is reported in the message grid and in the
        /// log, and the dataset keeps whatever it already held.
        /// </summary>
        private void LoadShortKey()
        {
            // A missing hotkey file is not treated as an error; nothing is reported and dsShortKey
            // keeps whatever it already held.
            if (File.Exists(PublicVar.pathLog + "\\" + PublicVar.ShortKeyFile))
            {
                try
                {
                    // ReadXml merges into the existing dataset, so rows already present in
                    // dsShortKey stay alongside the rows read from the file.
                    PublicVar.dsShortKey.ReadXml(PublicVar.pathLog + "\\" + PublicVar.ShortKeyFile);
                }
                catch (Exception)
                {
                    PublicVar.onFITSSystemMessageEvent("快速鍵參數讀取失敗");
                    PublicVar.FillMsgLog("快速鍵參數讀取失敗");
                }
            }
        }

        /// <summary>
        /// The table is cleared and then ReadXml merges the file's rows into it, so every row in
        /// the file reopens one window. If a row is missing a column or has a value that will not
        /// convert, the rest of the load stops and the error goes to the message log. Windows
        /// already opened stay open.
        /// </summary>
        private void LoadFormInfo(string templateFile)
        {
            try
            {
                if (PublicVar.dsFormInfo.Tables.Count <= 0)
                {
                    PublicVar.dsFormInfo.Tables.Add(ixsaFen.Function.FormPosit());
                }
                PublicVar.dsFormInfo.Tables[0].Clear();

                if (File.Exists(templateFile))
                {
                    PublicVar.dsFormInfo.ReadXml(templateFile);
                    if (PublicVar.dsFormInfo.Tables.Count > 0)
                    {
                        DataTable dt = PublicVar.dsFormInfo.Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            #region 資料讀取
                            string fromType = dr["FromType"].ToString();
                            string comID = dr["ComID"].ToString();
                            string market = dr["Market"].ToString();
                            string actNo = dr["ActNo"].ToString();
                            // The stored position is used as read; unlike SetWindowPosition, this
                            // method does not clamp negative Left or Top values.
                            int Left = System.Convert.ToInt32(dr["Left"]);
                            int Top = System.Convert.ToInt32(dr["Top"]);
                            int Width = System.Convert.ToInt32(dr["Width"]);
                            int Height = System.Convert.ToInt32(dr["Height"]);

                            int formno = System.Convert.ToInt32(dr["FormNo"]);
                            string orderCondition = dr["OrderCondition"].ToString();
                            string queryStatus = dr["QueryStatus"].ToString();
                            string topMost = dr["TopMost"].ToString();
                            string areaCode = dr["AreaCode"].ToString();
                            if (areaCode == null || (areaCode != AreaCodeEnum.I.ToString() && areaCode != AreaCodeEnum.O.ToString()))
                            {
                                areaCode = AreaCodeEnum.I.ToString();
                            }
                            #endregion

                            #region 版面載入
                            // fromType is the Name saved for the form. A name with no case below,
                            // such as frmMITTrade, matches nothing and the row is skipped without
                            // any message.
                            switch (fromType)
                            {
                                // A frmMain row only moves and resizes the main window; it does
                                // not open anything.
                                case "frmMain":         //主視窗 - 訂單視窗(訂單、成交、回報、帳務)

                                    ixsaFen.Function.SetFormLocation(this, Left, Top, Width, Height);
                                    break;
                                case "frmTradeBox":     //三下單匣
                                case "frmTradeBox_B":   //乙下單匣
                                case "frmTradeBox_C":   //丙下單匣
                                case "frmTradeBox_D":   //丁下單匣
                                    {
                                        // Only the form number is passed for trade boxes; the
                                        // stored position and settings are not applied here.
                                        ShowTradeBoxForm(formno);                                            
                                        break;
                                    }
                                case "frmTradeList":
                                    {
                                        // The saved account, market, query state and area go to
                                        // the constructor. Position and top-most state are applied
                                        // only after Show, once the window exists.
                                        frmTradeList frm = new frmTradeList(actNo, market, queryStatus, areaCode) { Icon = ZalnoDor.Properties.Resources.logo };
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                        // TopMost was saved from a bool, whose text form is "True"
                                        // or "False", so only a row saved while the window was
                                        // top-most reapplies it.
                                        if (topMost == "True")
                                        {
                                            frm.SetTopMost();
                                        }
                                    }
                                    break;
                                case "frmTradeMatch":
                                    {
                                        frmTradeMatch frm = new frmTradeMatch(actNo, comID, areaCode) { Icon = ZalnoDor.Properties.Resources.logo };
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                        if (topMost == "True")
                                        {
                                            frm.SetTopMost();
                                        }
                                    }
                                    break;
                                case "frmAccountsFull":
                                    {
                                        if (actNo == null)
                                        {
                                            actNo = PublicVar.TradeCompany + PublicVar.TradeAccount;
                                        }
                                        if (queryStatus == null)
                                        {
                                            queryStatus = "0";
                                        }

                                        // The margin query and the account helper are passed as
                                        // delegates. The brief accounts window below gets
                                        // FillAccountToComboBox, while this full one gets the All
                                        // variant.
                                        ixsaFen.Query.frmAccountsFull frm = new ixsaFen.Query.frmAccountsFull(PublicVar.tct.tfcom.RetriveFMargin, GlobalFunction.FillAccountToComboBoxAll, actNo, areaCode, queryStatus, orderCondition) { Icon = ZalnoDor.Properties.Resources.logo};
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                    }
                                    break;
                                case "frmAccounts":
                                    {
                                        ixsaFen.Query.frmAccounts frm = new ixsaFen.Query.frmAccounts(PublicVar.tct.tfcom.RetriveFMargin, GlobalFunction.FillAccountToComboBox, actNo, areaCode, queryStatus) { Icon = ZalnoDor.Properties.Resources.logo };
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                    }
                                    break;
                                case "frmOISummary":
                                    {

                                        // false is passed as the second argument; QueryPosition
                                        // passes its own flag in the same position when it opens
                                        // this window from the menu.
                                        frmOISummary frm = new frmOISummary(actNo, false, areaCode) { Icon = ZalnoDor.Properties.Resources.logo };
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                    }
                                    break;

                                case "frmOI":
                                    {
                                        frmOI frm = new frmOI(actNo, market, queryStatus, areaCode) { Icon = ZalnoDor.Properties.Resources.logo };
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                    }
                                    break;
                                case "frmOptionBatchTrade":
                                    {
                                        // Batch, spread and link windows receive the saved number
                                        // through both the constructor and FormNo. No stored
                                        // position or size is applied to them here.
                                        frmOptionBatchTrade frm = new frmOptionBatchTrade(formno) { Icon = ZalnoDor.Properties.Resources.logo };
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                    }
                                    break;
                                case "frmSpreadTrade":
                                    {
                                        frmSpreadTrade frm = new frmSpreadTrade(formno) { Icon = ZalnoDor.Properties.Resources.logo };
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                    }
                                    break;
                                case "frmLinkTrade":
                                    {
                                        frmLinkTrade frm = new frmLinkTrade(formno) { Icon = ZalnoDor.Properties.Resources.logo };
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                    }
                                    break;

                                case "frmOrderSummary":
                                    {
                                        frmOrderSummary frm = new frmOrderSummary(actNo, market) { Icon = ZalnoDor.Properties.Resources.logo };
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                    }
                                    break;
                                case "frmTimeOrder":
                                    {
                                        frmTimeOrder frm = new frmTimeOrder();
                                        frm.Icon = ZalnoDor.Properties.Resources.logo;
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                        // ComID is passed on only when the saved value is
                                        // non-empty.
                                        if (comID != "")
                                        {
                                            frm.ChangeTradeBoxData0(comID);
                                        }
                                    }
                                    break;
                                case "frmOffsetDetail":
                                    {
                                        frmOffsetDetail frm = new frmOffsetDetail(actNo, areaCode, market) { Icon = ZalnoDor.Properties.Resources.logo };
                                        frm.FormNo = formno;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                    }
                                    break;
                                case "frmQuoteBoardHorizontal":
                                    {
                                        // Quote boards, the tick table and the traditional trade
                                        // box are not given a FormNo here, although SaveFormInfo
                                        // writes one for every form.
                                        frmQuoteBoardHorizontal frm = new frmQuoteBoardHorizontal();
                                        frm.Icon = ZalnoDor.Properties.Resources.logo;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                    }
                                    break;
                                case "frmQuoteBoardOption":
                                    {
                                        frmQuoteBoardOption frm = new frmQuoteBoardOption();
                                        frm.Icon = ZalnoDor.Properties.Resources.logo;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);

                                    }
                                    break;
                                case "frmBasicQuoteBoard":
                                    {
                                        // Market holds the board kind as a number from 1 to 6.
                                        // Text that is not a number, or a number outside that
                                        // range, opens no board.
                                        int commodityTypeSeq = 0;
                                        int.TryParse(market, out commodityTypeSeq);
                                        switch (commodityTypeSeq)
                                        {
                                            case 1:
                                                {
                                                    frmBasicQuoteBoard frm = new frmBasicQuoteBoard(frmBasicQuoteBoard.CmdKind.Futures);
                                                    frm.Icon = ZalnoDor.Properties.Resources.logo;
                                                    frm.Show(this);
                                                    frm.SetPosition(Left, Top, Width, Height);                                                
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    frmBasicQuoteBoard frm = new frmBasicQuoteBoard(frmBasicQuoteBoard.CmdKind.Options);
                                                    frm.Icon = ZalnoDor.Properties.Resources.logo;
                                                    frm.Show(this);
                                                    frm.SetPosition(Left, Top, Width, Height);                                                
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    frmBasicQuoteBoard frm = new frmBasicQuoteBoard(frmBasicQuoteBoard.CmdKind.StkFutures);
                                                    frm.Icon = ZalnoDor.Properties.Resources.logo;
                                                    frm.Show(this);
                                                    frm.SetPosition(Left, Top, Width, Height);                                                
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    frmBasicQuoteBoard frm = new frmBasicQuoteBoard(frmBasicQuoteBoard.CmdKind.StkOptions);
                                                    frm.Icon = ZalnoDor.Properties.Resources.logo;
                                                    frm.Show(this);
                                                    frm.SetPosition(Left, Top, Width, Height);                                                
                                                    break;
                                                }
                                            case 5:
                                                {
                                                    frmBasicQuoteBoard frm = new frmBasicQuoteBoard(frmBasicQuoteBoard.CmdKind.FuturesSpread);
                                                    frm.Icon = ZalnoDor.Properties.Resources.logo;
                                                    frm.Show(this);
                                                    frm.SetPosition(Left, Top, Width, Height);                                                
                                                    break;
                                                }
                                            case 6:
                                                {
                                                    frmBasicQuoteBoard frm = new frmBasicQuoteBoard(frmBasicQuoteBoard.CmdKind.StkFuturesSpread);
                                                    frm.Icon = ZalnoDor.Properties.Resources.logo;
                                                    frm.Show(this);
                                                    frm.SetPosition(Left, Top, Width, Height);
                                                    break;
                                                }
                                        }
                                    }
                                    break;
                                case "frmTickTable":
                                    {
                                        frmTickTable frm = new frmTickTable();
                                        frm.Icon = ZalnoDor.Properties.Resources.logo;
                                        frm.ComID = comID;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                    }
                                    break;
                                case "frmTraditionTradeBox":
                                    {
                                        ZalnoDor.TradeBox.frmTraditionTradeBox frm = new TradeBox.frmTraditionTradeBox();
                                        frm.Icon = ZalnoDor.Properties.Resources.logo;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                    }
                                    break;
                                case "frmBasketTrade2":
                                    {
                                        ZalnoDor.TradeBox.frmBasketTrade2 frm = new TradeBox.frmBasketTrade2();
                                        frm.Icon = ZalnoDor.Properties.Resources.logo;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                    }
                                    break;
                                case "frmTenQuoteBoard":
                                    {
                                        ZalnoDor.QuoteBoard.frmTenQuoteBoard frm = new QuoteBoard.frmTenQuoteBoard();
                                        frm.Icon = ZalnoDor.Properties.Resources.logo;
                                        frm.Show(this);
                                        frm.SetPosition(Left, Top, Width, Height);
                                    }
                                    break;
                                // A foreign option board row opens nothing.
                                case "frmForeignOptionBoard":
                                    {
                                       
                                    }
                                    break;
                            }
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike most handlers in this form, which use FillDebugLog, a layout load failure
                // is reported through FillMsgLog.
                PublicVar.FillMsgLog(this.Name + ".LoadFormInfo:" + ex.Message);
            }
        }

        /// <summary>
        /// Writes one layout row for a form. Forms not listed below, including frmMain and the
        /// quote boards, keep the defaults: position and type only, quantity 1, PositionEffect A,
        /// area I. An exception skips the row for this form only.
        /// </summary>
        private void SaveFormInfo(Form frm, ref DataTable dt, int sNo)
        {
            try
            { 
                // The form's Name becomes FromType, so LoadFormInfo's switch must use the same
                // strings for a saved window to reopen.
                string formType = frm.Name;
                // A minimized form reports placeholder coordinates rather than its normal bounds,
                // so it is restored before they are read. This makes the window visible again as a
                // side effect.
                if (frm.WindowState == FormWindowState.Minimized)
                {
                    frm.WindowState = FormWindowState.Normal;
                }
                int Left = frm.Left;
                int Top = frm.Top;
                int Width = frm.Width;
                int Height = frm.Height;
                string comID = "";
                string actNo = "";
                string market = "";
                int tabIndex = 0;
                string queryStatus = "";
                string ordCondition = "";
                // Every column gets a default before the type checks, so a form with no branch
                // below, or a branch that fills only some values, still produces a complete row.
                string posEffect = PositionEffectEnum.A.ToString();
                int ordQty = 1;
                bool chkMIT = false;
                bool topMost = false;
                string ComYM = "";
                string ComCP = "";
                string ComStrikePrice = "";

                // Each array needs at least three entries because all three are written to
                // HotCommodity1–3. A shorter array from a form throws and that form's row is
                // skipped.
                string[] hotCommodity = new string[3] { "", "", "" };
                string[] hotCommodityAlias = new string[3] { "", "", "" };
                string areaCode = AreaCodeEnum.I.ToString();

                #region 內容填值
                if (formType == "frmTradeBox")
                {
                    // The A-variant box has its own try block, so a failure part-way still saves
                    // the values read up to that point.
                    try
                    {
                        actNo = (frm as frmTradeBox).TBitem.TAccount.Key;
                        // A null ComInfo gives an empty ComID instead of an exception.
                        comID = (frm as frmTradeBox).TBitem.ComInfo == null ? "" : (frm as frmTradeBox).TBitem.ComInfo.Key1;
                        ordCondition = (frm as frmTradeBox).TBitem.TimeInForce;
                        queryStatus = (frm as frmTradeBox).QueryStatus;
                        posEffect = (frm as frmTradeBox).TBitem.PositionEffect;
                        ordQty = (frm as frmTradeBox).TBitem.Qty;
                        chkMIT = (frm as frmTradeBox).MITEnable;
                        // For the A box, Market holds ShowHotCommodity rather than a market code.
                        // LoadFormInfo passes only the form number when it reopens boxes, so this
                        // value is written but not applied on load.
                        market = (frm as frmTradeBox).ShowHotCommodity;
                        hotCommodity = (frm as frmTradeBox).HotCommodity;
                        hotCommodityAlias = (frm as frmTradeBox).HotCommodityAlias;
                        topMost = (frm as frmTradeBox).TopMost;
                    }
                    catch(Exception ex)
                    {
                        PublicVar.FillDebugLog(this.Name + ".SaveFormInfo : frmTradeBox : " + ex.Message);
                    }
                }
                // The B variant is tested with a separate if, so it also passes through the chain
                // below. No branch there matches it, so its values are kept.
                if (formType == "frmTradeBox_B")
                {
                    // The B, C and D boxes save TBitem.Symbol as ComID, where the A box saves
                    // ComInfo.Key1.
                    actNo = (frm as frmTradeBox_B).TBitem.TAccount.Key;
                    comID =(frm as frmTradeBox_B).TBitem.Symbol;
                    ordCondition = (frm as frmTradeBox_B).TBitem.TimeInForce;
                    posEffect = (frm as frmTradeBox_B).TBitem.PositionEffect;
                    ordQty = (frm as frmTradeBox_B).TBitem.Qty;
                    chkMIT = (frm as frmTradeBox_B).MITEnable;
                    topMost = (frm as frmTradeBox_B).TopMost;
                }
                if (formType == "frmTradeBox_C")
                {

                    actNo = (frm as frmTradeBox_C).TBitem.TAccount.Key;
                    comID = (frm as frmTradeBox_C).TBitem.Symbol;
                    ordCondition = (frm as frmTradeBox_C).TBitem.TimeInForce;
                    posEffect = (frm as frmTradeBox_C).TBitem.PositionEffect;
                    ordQty = (frm as frmTradeBox_C).TBitem.Qty;
                    chkMIT = (frm as frmTradeBox_C).MITEnable;
                    topMost = (frm as frmTradeBox_C).TopMost;
                }
                else if (formType == "frmTradeBox_D")
                {
                    actNo = (frm as frmTradeBox_D).TBitem.TAccount.Key;
                    comID = (frm as frmTradeBox_D).TBitem.Symbol;
                    ordCondition = (frm as frmTradeBox_D).TBitem.TimeInForce;
                    posEffect = (frm as frmTradeBox_D).TBitem.PositionEffect;
                    ordQty = (frm as frmTradeBox_D).TBitem.Qty;
                    chkMIT = (frm as frmTradeBox_D).MITEnable;
                    // Only the A and D boxes save hot commodities and query status; B and C rows
                    // keep the empty defaults for those columns.
                    hotCommodity = (frm as frmTradeBox_D).HotCommodity;
                    hotCommodityAlias = (frm as frmTradeBox_D).HotCommodityAlias;
                    queryStatus = (frm as frmTradeBox_D).QueryStatus;
                    topMost = (frm as frmTradeBox_D).TopMost;
                }
                else if (formType == "frmTradeList")
                {
                    // Report and account windows save their account by Key together with their
                    // area code, and LoadFormInfo passes ActNo and AreaCode back to the matching
                    // constructors.
                    actNo = (frm as frmTradeList).Accounts.Key;
                    market = (frm as frmTradeList).Market;
                    queryStatus = (frm as frmTradeList).QueryStatus;
                    topMost = (frm as frmTradeList).TopMost;
                    areaCode = (frm as frmTradeList).AreaCode;
                }
                else if (formType == "frmTradeMatch")
                {
                    actNo = (frm as frmTradeMatch).Accounts.Key;
                    market = (frm as frmTradeMatch).Market;
                    topMost = (frm as frmTradeMatch).TopMost;
                    areaCode = (frm as frmTradeMatch).AreaCode;
                }
                else if (formType == "frmAccounts")
                {
                    actNo = (frm as ixsaFen.Query.frmAccounts).Accounts.Key;
                    market = (frm as ixsaFen.Query.frmAccounts).Market;
                    queryStatus = (frm as ixsaFen.Query.frmAccounts).QueryStatus;
                    areaCode = (frm as ixsaFen.Query.frmAccounts).AreaCode;
                }
                else if (formType == "frmAccountsFull")
                {
                    actNo = (frm as ixsaFen.Query.frmAccountsFull).Accounts.Key;
                    queryStatus = (frm as ixsaFen.Query.frmAccountsFull).QueryStatus;
                    ordCondition = (frm as ixsaFen.Query.frmAccountsFull).OrderCondition;
                    areaCode = (frm as ixsaFen.Query.frmAccountsFull).AreaCode;
                }
                else if (formType == "frmOI")
                {
                    actNo = (frm as frmOI).Accounts.Key;
                    queryStatus = (frm as frmOI).QueryStatus;
                    market = (frm as frmOI).Market;
                    areaCode = (frm as frmOI).AreaCode;
                }
                else if (formType == "frmOISummary")
                {
                    actNo = (frm as frmOISummary).Accounts.Key;
                    areaCode = (frm as frmOISummary).AreaCode;
                }
                else if (formType == "frmOptionBatchTrade")
                {
                    (frm as frmOptionBatchTrade).GetSettingItems(ref posEffect, ref ordCondition, ref market, ref ComYM, ref ComCP, ref ComStrikePrice);
                    // The GetSettingItems call above fills position effect, order condition,
                    // market and the option month, call/put and strike through ref. The account
                    // and commodity name are read directly here.
                    actNo = (frm as frmOptionBatchTrade).TAccount.Key;
                    comID = (frm as frmOptionBatchTrade).ComName;
                }
                else if (formType == "frmSpreadTrade")
                {
                    actNo = (frm as frmSpreadTrade).SpreadItem.TAccount.Key;
                    (frm as frmSpreadTrade).GetSettingItems(ref comID, ref market, ref ordQty, ref ordCondition, ref queryStatus, ref ComStrikePrice, ref chkMIT, ref posEffect);
                }
                else if (formType == "frmLinkTrade")
                {
                    // Only the first TBitem's account is saved for a link window. This is the only
                    // branch that can change tabIndex, through GetSettingItems; every other form
                    // saves 0.
                    actNo = (frm as frmLinkTrade).TBitem[0].TAccount.Key;
                    (frm as frmLinkTrade).GetSettingItems(ref comID, ref market, ref tabIndex, ref ordCondition, ref queryStatus, ref ComStrikePrice, ref chkMIT, ref posEffect);
                }
                else if (formType == "frmTimeOrder")
                {
                    comID = (frm as frmTimeOrder).ComID;
                }
                else if (formType == "frmOrderSummary")
                {
                    actNo = (frm as frmOrderSummary).Accounts.Key;
                    market = (frm as frmOrderSummary).Market;
                }
                else if (formType == "frmOffsetDetail")
                {
                    actNo = (frm as frmOffsetDetail).Accounts.Key;
                    market = (frm as frmOffsetDetail).Market;
                    areaCode = (frm as frmOffsetDetail).AreaCode;
                }
                else if (formType == "frmBasicQuoteBoard")
                {
                    market = (frm as frmBasicQuoteBoard).CommodityKind.ToString();
                }
                else if (formType == "frmTickTable")
                {
                    comID = (frm as frmTickTable).ComID;
                }
                else if (formType == "frmTraditionTradeBox")
                {
                }
                #endregion

                #region 存檔
                // NewRow takes its schema from dt, so every column assigned below must exist in
                // the table built by FormPosit; a missing column throws and the catch drops this
                // form's row.
                DataRow dtr = dt.NewRow();
                // The saved FormNo is the save order, not the form's own FormNo, so layouts are
                // renumbered every time they are saved.
                dtr["FormNo"] = sNo;
                dtr["FromType"] = formType;
                dtr["ComID"] = comID;
                dtr["ActNo"] = actNo;
                dtr["Market"] = market;
                dtr["Left"] = Left;
                dtr["Top"] = Top;
                dtr["Width"] = Width;
                dtr["Height"] = Height;
                dtr["TabIndex"] = tabIndex;
                dtr["QueryStatus"] = queryStatus;
                dtr["OrderCondition"] = ordCondition;
                dtr["PositionEffect"] = posEffect;
                dtr["OrderQty"] = ordQty;
                dtr["MIT"] =chkMIT;
                dtr["ComYM"] = ComYM;
                dtr["ComCP"] = ComCP;
                dtr["ComStrikePrice"] = ComStrikePrice;
                dtr["HotCommodity1"] = hotCommodity[0];
                dtr["HotCommodity2"] = hotCommodity[1];
                dtr["HotCommodity3"] = hotCommodity[2];
                dtr["HotCommodityAlias1"] = hotCommodityAlias[0];
                dtr["HotCommodityAlias2"] = hotCommodityAlias[1];
                dtr["HotCommodityAlias3"] = hotCommodityAlias[2];
                dtr["TopMost"] = topMost;
                dtr["AreaCode"] = areaCode;
                // The row is added only after every column has been set, so a failure part-way
                // through leaves no partial row in the table.
                dt.Rows.Add(dtr);
                #endregion

            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".SaveFormInfo:" + ex.Message);
            }

        }
        #endregion

        #region 快捷鍵
        /// <summary>
        /// Both quick-order menu items use this handler. It behaves like the open-trade-box event
        /// but passes no initial data to the box.
        /// </summary>
        private void 下單ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This runs directly on the UI thread from a menu click, so unlike
            // GlobalEvents_onOpenTradeBox it needs no Invoke.
            if (Variables.LoginType == 'G')
            {
                return;
            }
            PublicVar.lastFormNo++;
            if (PublicVar.UserDefineVersion == "B")
            {
                var frmTradeBox_B = new frmTradeBox_B(PublicVar.lastFormNo);
                frmTradeBox_B.Show(this);
            }
            else if (PublicVar.UserDefineVersion == "C")
            {
                var frmTradeBox_C = new frmTradeBox_C(PublicVar.lastFormNo);
                frmTradeBox_C.Show(this);
            }
            else if (PublicVar.UserDefineVersion == "D")
            {
                var frmTradeBox_D = new frmTradeBox_D(PublicVar.lastFormNo);
                frmTradeBox_D.Show(this);
            }
            else
            {
                
                var frmTradeBox = new frmTradeBox(PublicVar.lastFormNo);
                frmTradeBox.Show(this);
            }

            PublicVar.tct.StartQueryTimer();
        }
        #endregion

        #region 螢幕事件
        private void frmMain_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Just hovering over the message grid activates the main window and gives the grid focus.
        /// </summary>
        private void dgvMsgList_MouseMove(object sender, MouseEventArgs e)
        {
            this.Activate();
            dgvMsgList.Focus();
        }

        /// <summary>
        /// The column is resized only when the grid is at least 22 px wide, so the column width
        /// never drops below 14 px (22 − 8).
        /// </summary>
        private void dgvMsgList_Resize(object sender, EventArgs e)
        {
            try
            {
                var w = dgvMsgList.Width;
                if (w > 21)
                {
                    dgvMsgList.Columns["MsgText"].Width = dgvMsgList.Width - 8;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog("frmMain", "dgvMsgList_Resize", ex);
            }
        }

        private void 下單匣字體與列高ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frmSetLanverelUserSetup = new frmSetLanverelUserSetup();
            // ShowDialog with this form as owner keeps the main window disabled until the setup
            // dialog closes.
            frmSetLanverelUserSetup.ShowDialog(this);
        }
        #endregion

        /// <summary>
        /// Only one stop-profit window is allowed among owned forms; an existing one is activated
        /// instead.
        /// </summary>
        private void 停利精靈OCOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form[] frmList = this.OwnedForms;
            foreach (Form form in frmList)
            {
                if (form.Name == "frmPorfitStop")
                {
                    form.Activate();
                    return;
                }
            }
            // The existing window is found by the Name "frmPorfitStop", so the form's Name has to
            // keep exactly that spelling for the single-instance check to work.
            new frmPorfitStop() { Icon = ZalnoDor.Properties.Resources.logo }.Show(this);

        }

        /// <summary>
        /// Controls are matched by exact type name, so a control derived from MenuStrip would not
        /// be toggled.
        /// </summary>
        private void MenuEnables(bool enabled)
        {
            // Only direct children of the form are checked, so a MenuStrip placed inside another
            // container would not be toggled; menuStrip1 is added directly to the form's Controls.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.GetType().Name == "MenuStrip")
                {
                    ctrl.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Startup runs here rather than in Load, so the main window is already on screen while the
        /// trade login blocks. The order is fixed: read the config, read UserDefine, connect and
        /// log in to trade, optionally log in extra accounts, check certificates, connect quotes,
        /// then load hotkeys and the remaining settings. The quote login event later triggers
        /// InitData, which loads the layouts.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            // The menu stays disabled for the whole login sequence. That sequence pumps messages
            // with DoEvents, so without this a menu click could run in the middle of the wait.
            MenuEnables(false);

            #region 一般下單視窗啟動
            try
            {
                this.Icon = ZalnoDor.Properties.Resources.logo;
                // These two handlers are subscribed here rather than in Load, so system messages
                // raised before this point do not reach the grid.
                PublicVar.onFITSSystemMessage += new PublicVar.FITSSystemMessageHandle(PublicVar_onFITSSystemMessage);
                PublicVar.OnWizardEnable += new PublicVar.WizardHandel(PublicVar_OnWizardEnable);
                this.Font = PublicVar.DefaultFont;
                PublicVar.CreateTradeTable();

                #region 讀取User設定檔
                try
                {
                    // A config failure is shown to the user but does not stop startup; the
                    // following steps run with whatever values PublicVar held.
                    PublicVar.ReadConfig(Application.StartupPath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Main_Load_Config:" + ex.Message, Application.ProductName);
                }
                #endregion

            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog("frmMain", "Main_Load", ex);
                MessageBox.Show(this, "Main_Load:" + ex.Message, Application.ProductName);
            }
            #endregion

            #region 讀取UserDefine檔
            try
            {
                // dsUserDefine was filled in the constructor; this is the second pass, reading the
                // remaining columns.
                if (PublicVar.dsUserDefine.Tables.Count > 0)
                {
                    DataTable dtUserDefine = PublicVar.dsUserDefine.Tables[0];
                    if (dtUserDefine.Rows.Count > 0)
                    {
                        DataRow dtr = dtUserDefine.Rows[0];
                        if (dtUserDefine.Columns.Contains("VersionModel"))
                        {
                            // VersionModel is read here and read again from the same cell after
                            // the quote connection is requested.
                            PublicVar.UserDefineVersion = dtr["VersionModel"].ToString();
                        }
                        if (dtUserDefine.Columns.Contains("InternalTradeServer"))
                        {
                            // InternalTradeServer is stored before the trade connection is opened
                            // below, so it is already set when the connection starts.
                            PublicVar.tct.InternalServer = dtr["InternalTradeServer"].ToString();    //Y 內部使用
                        }
                        if (dtUserDefine.Columns.Contains("InternalQuoteServer"))
                        {
                            // InternalQuoteServer is set well before ConnToiQuote runs at the end
                            // of this method.
                            PublicVar.iQ.InternalServer = dtr["InternalQuoteServer"].ToString();    //Y 內部使用
                        }
                        if (dtUserDefine.Columns.Contains("ShowForeignCommodity"))
                        {
                            string showForeign = dtr["ShowForeignCommodity"].ToString();
                            // Only "Y" shows the foreign option board. A missing column or any
                            // other value hides it.
                            if (showForeign == "Y")
                            {
                                // Variables.ShowForeignCommodity is only ever set to true here.
                                // Any value other than "Y" hides the menu item but leaves that
                                // flag at its previous value.
                                Variables.ShowForeignCommodity = true;
                                this.國外選擇權行情揭示ToolStripMenuItem.Visible = true;
                            }
                            else
                            {
                                this.國外選擇權行情揭示ToolStripMenuItem.Visible = false;
                            }
                        }
                        else
                        {
                            this.國外選擇權行情揭示ToolStripMenuItem.Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog("frmMain", "UserDefine", ex);
            }
            #endregion


            #region 啟動交易資訊連線
            try
            {
                // If the trade connection cannot be made, Application.Exit is requested, but this
                // method keeps running and continues to the ConnDispose check below.
                if (PublicVar.tct.ConnToTaiFexCom())
                {
                    //啟動登入畫面
                    PublicVar.tct.tfcom.ShowLogin();
                    // This polls every 100 ms and calls DoEvents each time, so the login window
                    // and incoming events keep being processed while the method waits. There is no
                    // timeout. The loop ends only when LoginSuccess becomes true or ConnDispose is
                    // set.
                    while (!PublicVar.tct.LoginSuccess)
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                        if (PublicVar.tct.ConnDispose)
                            break;
                    }
                }
                else
                {
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog("frmMain", "TradeComLogin", ex);
                Application.Exit();
            }
            #endregion

            // If the connection was disposed during the wait above, startup stops here and the
            // program ends without connecting quotes.
            if (PublicVar.tct.ConnDispose)
            {
                // Environment.Exit ends the process without raising FormClosing, so on this path
                // no layout, hotkey or settings file is written.
                Environment.Exit(0);
                return;
            }

            #region 登入多帳號設定
            // Extra accounts are logged in automatically only for LoginType 'A'. The hex file is
            // tried first; the key file together with the settings file is used only if the hex
            // file is absent.
            if (Variables.LoginType == 'A')
            {
                try
                {
                    if (File.Exists(Application.StartupPath + @"\EVTAVIKSetting.evtavik"))
                    {
                        //有二代檔案.evtavik
                        string accountTmp = File.ReadAllText(Application.StartupPath + @"\EVTAVIKSetting.evtavik");
                        // The file holds two-digit hex values separated by '-'. Line breaks are
                        // removed first, each value becomes one byte, and the bytes are read back
                        // as text with Encoding.Default.
                        accountTmp = accountTmp.Replace("\r\n", "");
                        string[] strBytes = accountTmp.Split('-');
                        byte[] bytes = new byte[strBytes.Length];
                        for (int n = 0; n < strBytes.Length; n++)
                        {
                            // Convert.ToByte with base 16 turns each item into one byte. An item
                            // that is not valid hex throws, and the catch below skips the
                            // extra-account login entirely.
                            bytes[n] = Convert.ToByte(strBytes[n], 16);
                        }
                        var account = Encoding.Default.GetString(bytes);
                        // A login is attempted only if the text starts with MainUser. The value
                        // passed on starts two characters after the first '#', so the '#' and the
                        // character after it are skipped.
                        if (account.StartsWith(PublicVar.MainUser))
                        {
                            string pped = account.Substring(account.IndexOf('#') + 2);
                            // The host and port come from application settings, and the port is
                            // converted to ushort for the call.
                            var result = PublicVar.tct.tfcom.LoginDirect(Properties.Settings.Default.TradeServerHostName, (ushort)Properties.Settings.Default.TradePort, pped);
                        }
                    }
                    else if (File.Exists(Application.StartupPath + @"\dKey.xml") && File.Exists(Application.StartupPath + @"\SaveAccountSetting.txt"))
                    {
                        #region 使用寫死暗碼
                        PublicVar.rsa.ReadKey(Application.StartupPath);
                        string account;
                        using (var reader = new FileStream(Application.StartupPath + @"\SaveAccountSetting.txt", FileMode.Open, FileAccess.Read))
                        {
                            using (var sr = new StreamReader(reader))
                            {
                                account = PublicVar.rsa.DecryptString(sr.ReadToEnd());
                            }
                        }
                        GC.Collect();
                        // The same MainUser prefix test and the same offset after the first '#'
                        // are applied to the decrypted text as to the hex file above.
                        if (account.StartsWith(PublicVar.MainUser))
                        {
                            string pped = account.Substring(account.IndexOf('#') + 2);
                            var result = PublicVar.tct.tfcom.LoginDirect(Properties.Settings.Default.TradeServerHostName, (ushort)Properties.Settings.Default.TradePort, pped);
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog("frmMain 登入多重帳號 : " + ex.Message + ex.StackTrace);
                }
            }
            #endregion

            #region 讀取憑證
            try
            {
                // The account keys are copied into a list while the dictionary is locked, so the
                // loop does not enumerate the live collection. Each certificate problem is both
                // logged and shown in a popup. Startup continues whatever the result.
                var accountlist = PublicVar.tct.tfcom.GetAccountList();
                lock (accountlist)
                {
                    var keys = new List<string>(accountlist.Keys);
                    for (int i = 0; i < keys.Count; i++)
                    {
                        // GetReadID is given a fixed identifier string together with the account
                        // key, and the ID it returns is what every certificate message shows.
                        var readID = PublicVar.tct.tfcom.GetReadID("YOUR_APP_ID", keys[i]);
                        var code = PublicVar.tct.tfcom.CheckCaSignApi(readID);
                        // Only four statuses produce a log line and a popup; OK and any other
                        // status pass without a message.
                        switch (code)
                        {
                            case CERT_STATUS.OK:
                                //帳號沒有錯誤,不做任何事情
                                break;
                            case CERT_STATUS.CA_FAILURE:
                                PublicVar.FillMsgLog("找不到可用憑證 ID : " + readID);
                                PublicVar.PopMessage("CA錯誤", "找不到可用憑證 ID : " + readID);
                                break;
                            case CERT_STATUS.CA_INVALID:
                                PublicVar.FillMsgLog("API讀取失敗 ID : " + readID);
                                PublicVar.PopMessage("CA錯誤", "API讀取失敗 ID : " + readID);
                                break;
                            case CERT_STATUS.CA_NOT_EFFECTIVE:
                                PublicVar.FillMsgLog("憑證失效 ID : " + readID);
                                PublicVar.PopMessage("CA錯誤", "憑證失效 ID : " + readID);
                                break;
                            case CERT_STATUS.CA_EXPIRED:
                                PublicVar.FillMsgLog("憑證過期 ID : " + readID);
                                PublicVar.PopMessage("CA錯誤", "憑證過期 ID : " + readID);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog("frmMain", "CheckCA", ex);
            }
            #endregion
            // Quotes connect only after the trade login and the certificate check. The quote login
            // event is what runs InitData.
            PublicVar.iQ.ConnToiQuote();
            // This re-enables menuStrip1 as well, before the quote login has run InitData.
            MenuEnables(true);
            PublicVar.PasswordFail = false;
            if (!PublicVar.PasswordFail)
            {
                // The configuration is saved right after the connections are set up, so values
                // settled during login are on disk even if the program ends later without a normal
                // close.
                ixsaFen.Function.SaveConfig(Application.StartupPath, PublicVar.ps);

                #region 快速鍵
                try
                {
                    // Hotkeys are loaded before the 'B8' rows are pruned, so the pruning applies
                    // to the rows the file has just supplied.
                    LoadShortKey();
                    DeleteVersionBSpreadHotKey();    // 刪除大價快捷鍵
                }
                catch (Exception ex)
                {
                    PublicVar.FillMsgLog("Main_Load_快速鍵載入錯誤:" + ex.Message);
                }
                #endregion

                #region 特殊功能
                try
                {
                    PublicVar.ReadSpecialFunction();
                }
                catch (Exception ex)
                {
                    PublicVar.FillMsgLog("Main_Load_特殊功能載入錯誤:" + ex.Message);
                }
                // This line sits outside the try, so it is written whether or not
                // ReadSpecialFunction failed.
                PublicVar.FillMsgLog("特殊功能載入完成.");
                #endregion

                // The layout table is ensured here too, so dsFormInfo has a table even before the
                // quote login reaches InitData.
                if (PublicVar.dsFormInfo.Tables.Count <= 0)
                {
                    PublicVar.dsFormInfo.Tables.Add(ixsaFen.Function.FormPosit());
                }

                if (PublicVar.dsUserDefine.Tables.Count > 0)
                {
                    DataTable dtUserDefine = PublicVar.dsUserDefine.Tables[0];
                    if (dtUserDefine.Rows.Count > 0)
                    {
                        DataRow dtr = dtUserDefine.Rows[0];
                        if (dtUserDefine.Columns.Contains("VersionModel"))
                        {
                            PublicVar.UserDefineVersion = dtr["VersionModel"].ToString();
                        }

                        if (dtUserDefine.Columns.Contains("QueryCoverSleepMilliseconds"))
                        {
                            string queryCoverSleepMilliseconds = dtr["QueryCoverSleepMilliseconds"].ToString();
                            int tempInt = 0;
                            if (int.TryParse(queryCoverSleepMilliseconds, out tempInt))
                            {
                                PublicVar.QueryCoverSleepMilliseconds = tempInt;
                                // The interval has a floor of 1000 ms. For example, 300 becomes
                                // 1000, while 2500 is kept. A value that is not a number leaves
                                // the previous setting unchanged.
                                if (PublicVar.QueryCoverSleepMilliseconds < 1000)
                                {
                                    PublicVar.QueryCoverSleepMilliseconds = 1000;
                                }
                            }
                        }

                        // These menu flags apply only to LoginType 'A'. If any of the five order
                        // types is enabled, the plain order menu is replaced by the
                        // toolStripMenuItem_Order submenu. orderSummaryVisible is left out of that
                        // test because its item sits under the report menu.
                        if (Variables.LoginType == 'A')
                        {
                            // All six flags start false, so a missing column or any value other
                            // than "Y" hides that item for 'A' logins.
                            bool optionBatchOrderVisible = false;
                            bool spreadOrderVisible = false;
                            bool linkTradeVisible = false;
                            bool orderSummaryVisible = false;
                            bool timeOrderVisible = false;
                            bool basketTradeVisible = false;

                            if (dtUserDefine.Columns.Contains("OptionBatchOrderVisible"))
                            {
                                if (dtr["OptionBatchOrderVisible"].ToString() == "Y")
                                {
                                    optionBatchOrderVisible = true;
                                }
                            }
                            if (dtUserDefine.Columns.Contains("SpreadOrderVisible"))
                            {
                                if (dtr["SpreadOrderVisible"].ToString() == "Y")
                                {
                                    spreadOrderVisible = true;
                                }
                            }
                            if (dtUserDefine.Columns.Contains("LinkTradeVisible"))
                            {
                                if (dtr["LinkTradeVisible"].ToString() == "Y")
                                {
                                    linkTradeVisible = true;
                                }
                            }
                            if (dtUserDefine.Columns.Contains("OrderSummaryVisible"))
                            {
                                if (dtr["OrderSummaryVisible"].ToString() == "Y")
                                {
                                    orderSummaryVisible = true;
                                }
                            }
                            if (dtUserDefine.Columns.Contains("TimeOrderVisible"))
                            {
                                if (dtr["TimeOrderVisible"].ToString() == "Y")
                                {
                                    timeOrderVisible = true;
                                }
                            }
                            if (dtUserDefine.Columns.Contains("BasketTradeVisible"))
                            {
                                if (dtr["BasketTradeVisible"].ToString() == "Y")
                                {
                                    basketTradeVisible = true;
                                }
                            }
                            if (optionBatchOrderVisible || spreadOrderVisible || linkTradeVisible || timeOrderVisible || basketTradeVisible)
                            {
                                下單ToolStripMenuItem.Visible = false;
                                this.toolStripMenuItem_Order.Visible = true;                            
                            }
                            this.批次下單ToolStripMenuItem.Visible = optionBatchOrderVisible;
                            this.價差下單ToolStripMenuItem.Visible = spreadOrderVisible;
                            this.組合商品連動下單ToolStripMenuItem.Visible = linkTradeVisible;
                            this.委託彙總ToolStripMenuItem.Visible = orderSummaryVisible;
                            this.觸時下單ToolStripMenuItem.Visible = timeOrderVisible;
                            this.basketToolStripMenuItem.Visible = basketTradeVisible;
                        }

                        // Each of these "Y" flags can only switch a feature on. A missing column
                        // or any other value leaves the current setting as it is.
                        if (dtUserDefine.Columns.Contains("ShowAllRealTimeQuote"))
                        {
                            if (dtr["ShowAllRealTimeQuote"].ToString() == "Y")
                            {
                                QuoteReport.ShowAllRealTimeQuote = true;
                            }
                        }

                        if (dtUserDefine.Columns.Contains("TradeBoxAutoFocusInQty"))
                        {
                            if (dtr["TradeBoxAutoFocusInQty"].ToString() == "Y")
                            {
                                PublicVar.TradeBoxAutoFocusInQty = true;
                            }
                        }

                        #region 組合交易下單
                        if (dtUserDefine.Columns.Contains("GroupTrade"))
                        {
                            if (dtr["GroupTrade"].ToString() == "Y")
                            {
                                // The group-trade flag and the status label are switched on
                                // together; the label was hidden in Load.
                                PublicVar.bGroupTrade = true;
                                tssGroupTrade.Visible = true;
                                tssGroupTrade.ForeColor = System.Drawing.Color.Yellow;
                                tssGroupTrade.BackColor = System.Drawing.Color.Green;
                            }
                        }
                        #endregion

                        #region 改命令數量取得World倒數第3個字，而不用預設1
                        if (dtUserDefine.Columns.Contains("GetLastWordQty"))
                        {
                            if (dtr["GetLastWordQty"].ToString() == "Y")
                            {
                                // Only "Y" sets GetLastWordQty; nothing in this form clears it
                                // again.
                                PublicVar.GetLastWordQty = true;
                            }
                        }
                        #endregion
                    }
                }

                // Worked example: a product named Name with version model B gives a title of the
                // form "Name(B) ver:" followed by the product version.
                this.Text = Application.ProductName + "(" + PublicVar.UserDefineVersion + ") ver:" + Application.ProductVersion;
                PublicVar.FillDebugLog(this.Text);

                // For versions A and E the query timer is not started here. It starts only when a
                // trade box opens.
                if (PublicVar.UserDefineVersion != "A" && PublicVar.UserDefineVersion != "E")
                {
                    PublicVar.tct.StartQueryTimer();
                }
            }
        }

        void frmlogin_onUserLogin(string account, string pwd, string TradeIP, string TradePort, string QuoteIP, string QuotePort)
        {
            _account = account;
            _pwd = pwd;
            _TradeIP = TradeIP;
            _TradePort = TradePort;
            _QuoteIP = QuoteIP;
            _QuotePort = QuotePort;
        }

        /// <summary>
        /// Type 2 pushes the MIT state to every trade box except the D variant and re-raises the
        /// event as type 1. Type 3 turns MIT off globally when no box has it enabled, unless profit
        /// MIT is active. The status panel colour is refreshed for every type.
        /// </summary>
        private void PublicVar_OnWizardEnable(int type, bool enabled)
        {
            // This handler runs on whatever thread raised OnWizardEnable. Only the status colour
            // update at the end is marshalled with Invoke; the trade box updates in the switch run
            // on the raising thread.
            switch (type)
            {
                case 2://觸價功能
                    Form[] frmList = this.OwnedForms;
                    foreach (Form form in frmList)
                    {
                        #region 三下單匣傳送MIT啟始值
                        if (form.Name == "frmTradeBox")
                        {
                            (form as frmTradeBox).MITEnable = enabled;
                            (form as frmTradeBox).ChangeMITData(enabled);
                        }
                        #endregion
                        #region 乙下單匣傳送MIT啟始值
                        if (form.Name == "frmTradeBox_B")
                        {
                            (form as frmTradeBox_B).MITEnable = enabled;
                            (form as frmTradeBox_B).ChangeMITData(enabled);
                        }
                        #endregion
                        #region 丙下單匣傳送MIT啟始值
                        if (form.Name == "frmTradeBox_C")
                        {
                            (form as frmTradeBox_C).MITEnable = enabled;
                            (form as frmTradeBox_C).ChangeMITData(enabled);
                        }
                        #endregion
                    }
                    // Re-raising as type 1 goes back through OnWizardEnable and calls this handler
                    // again. Type 1 has no case in the switch, so that second pass only refreshes
                    // the panel colour.
                    PublicVar.OnWizardEnableEvent(1, enabled);
                    break;
                case 3://觸價管理視窗
                    Form[] frmLists = this.OwnedForms;
                    int mitTotal = 0;
                    // While profit MIT is active, MITEnable is left alone and no type 1 event is
                    // raised.
                    if (!MITTrade.ProfitMIT)
                    {
                        foreach (Form form in frmLists)
                        {
                            //三下單匣
                            if (form.Name == "frmTradeBox")
                            {
                                if ((form as frmTradeBox).MITEnable)
                                {
                                    mitTotal++;
                                    // The break stops at the first box with MIT on, so mitTotal is
                                    // only ever 0 or 1, which is all the > 0 test needs.
                                    break;
                                }
                            }
                            //乙下單匣
                            if (form.Name == "frmTradeBox_B")
                            {
                                if ((form as frmTradeBox_B).MITEnable)
                                {
                                    mitTotal++;
                                    break;
                                }
                            }
                            //丙下單匣
                            if (form.Name == "frmTradeBox_C")
                            {
                                if ((form as frmTradeBox_C).MITEnable)
                                {
                                    mitTotal++;
                                    break;
                                }
                            }
                        }
                        if (mitTotal > 0)
                        {
                            PublicVar.OnWizardEnableEvent(1, true);
                        }
                        else
                        {
                            // MITEnable is cleared before the event is raised, so the colour
                            // update at the end shows grey.
                            MITTrade.MITEnable = false;
                            PublicVar.OnWizardEnableEvent(1, false);
                        }
                    }
                    break;
            }
            this.Invoke(new MethodInvoker(() =>
            {
                // The colours follow MITTrade.MITEnable, not the enabled argument, so for type 2
                // the panel shows whatever state was set elsewhere.
                ssPanelMIT.BackColor = MITTrade.MITEnable == true ? System.Drawing.Color.Green : System.Drawing.Color.LightGray;
                ssPanelMIT.ForeColor = MITTrade.MITEnable == true ? System.Drawing.Color.Gold : System.Drawing.Color.Black;
            }));
        }

        private void 系統設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSetup f = new frmSetup();
            f.Icon = ZalnoDor.Properties.Resources.logo;
            f.ShowDialog(this);
        }

        private void 多帳號設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BringToFront("frmAccountCombine"))
            {
                return;
            }
            frmAccountCombine frm = new frmAccountCombine();
            frm.Icon = ZalnoDor.Properties.Resources.logo;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 如果視窗己存在，則BringToFront()並傳回true
        /// </summary>
        /// <param name="frmName">視窗名稱</param>
        private bool BringToFront(string frmName)
        {
            // Only forms shown with this form as owner are searched; forms shown without an owner
            // are never found.
            foreach (Form frm in this.OwnedForms)
            {
                // The first owned form with that Name wins. This only raises it in z-order; unlike
                // BringTradeBoxToFront it does not call Focus.
                if (frm.Name == frmName)
                {
                    frm.BringToFront();
                    return true;
                }
            }
            return false;
        }

        public void 帳務簡覽ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BringToFront("frmAccounts"))
            {
                return;
            }
            // FormNo = lastFormNo++ hands out the current value and then increments. Worked
            // example: with lastFormNo at 5, this window gets 5 and the counter becomes 6.
            var frm = new ixsaFen.Query.frmAccounts(PublicVar.tct.tfcom.RetriveFMargin, GlobalFunction.FillAccountToComboBox)
            {
                FormNo = PublicVar.lastFormNo++,
                Icon = ZalnoDor.Properties.Resources.logo
            };
            frm.Show(this);
        }

        /// <summary>
        /// An existing full-accounts window is brought forward and refreshed instead of opening a
        /// second one.
        /// </summary>
        public void 完整帳務ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form frm in this.OwnedForms)
            {
                if (frm.Name == "frmAccountsFull")
                {
                    frm.BringToFront();
                    (frm as ixsaFen.Query.frmAccountsFull).RefreashData();
                    return;
                }
            }

            var frmFull = new ixsaFen.Query.frmAccountsFull(PublicVar.tct.tfcom.RetriveFMargin, GlobalFunction.FillAccountToComboBoxAll)
            {
                FormNo = PublicVar.lastFormNo++,
                Icon = ZalnoDor.Properties.Resources.logo
            };
            frmFull.Show(this);
        }

        /// <summary>
        /// There is no single-instance check here, so each click opens another report window.
        /// </summary>
        private void 成交回報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Null arguments open the window without a preset account, commodity or area, unlike a
            // restored layout, which passes the saved values.
            var frm = new frmTradeMatch(null, null, null)
            {
                FormNo = PublicVar.lastFormNo++,
                Icon = ZalnoDor.Properties.Resources.logo
            };
            frm.Show(this);
        }

        private void 委託回報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new frmTradeList(null, null, null, null)
            {
                FormNo = PublicVar.lastFormNo++,
                Icon = ZalnoDor.Properties.Resources.logo
            };
            frm.Show(this);
        }

        /// <summary>
        /// With updatePostition true, an existing summary window is refreshed but not brought to
        /// the front. With false, it is brought to the front without a refresh. If none exists, a
        /// new one is created with the same flag.
        /// </summary>
        public void QueryPosition(bool updatePostition)
        {
            foreach (Form frm in this.OwnedForms)
            {
                if (frm.Name == "frmOISummary")
                {
                    if (updatePostition)
                    {
                        (frm as frmOISummary).RefreashData();
                    }
                    else
                    {
                        frm.BringToFront();
                    }
                    return;
                }
            }

            var frmPosition = new frmOISummary(null, updatePostition, null)
            {
                FormNo = PublicVar.lastFormNo++,
                Icon = ZalnoDor.Properties.Resources.logo
            };
            frmPosition.Show(this);
        }

        private void 部位查詢ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu passes false, so an existing summary is only brought to the front and a new
            // one starts with the same flag.
            QueryPosition(false);
        }

        /// <summary>
        /// Rows.Find with two values needs the table's primary key to be FormNo followed by
        /// FormName. Negative Left or Top is clamped to 0, and a width or height of 0 or less keeps
        /// the form's current size. Every owned form with that name is moved. The method returns
        /// the stored ActNo, or null if no row matches.
        /// </summary>
        private string SetWindowPosition(int FormNo, string FormName)
        {
            string accountNo = null;
            try
            {
                DataTable dt = PublicVar.dsFormInfo.Tables[0];
                DataRow dtr = dt.Rows.Find(new object[] { FormNo, FormName });
                if (dtr != null)
                {
                    accountNo = dtr["ActNo"].ToString();
                    int Left = System.Convert.ToInt32(dtr["Left"]);
                    int Top = System.Convert.ToInt32(dtr["Top"]);
                    int Width = System.Convert.ToInt32(dtr["Width"]);
                    int Height = System.Convert.ToInt32(dtr["Height"]);
                    if (Top < 0) Top = 0;
                    if (Left < 0) Left = 0;

                    Form[] frmList = this.OwnedForms;
                    foreach (Form form in frmList)
                    {
                        if (form.Name == FormName)
                        {
                            form.Left = Left;
                            form.Top = Top;
                            if (Width > 0)
                            {
                                form.Width = Width;
                            }
                            if (Height > 0)
                            {
                                form.Height = Height;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("SetFormLocation:" + ex.Message);
            }
            return accountNo;
        }

        private void 部位匯總ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BringToFront("frmOI"))
            {
                return;
            }
            var frm = new frmOI(null, null, null, null)
            {
                FormNo = PublicVar.lastFormNo++,
                Icon = ZalnoDor.Properties.Resources.logo
            };
            frm.Show(this);
        }

        private void dgvMsgList_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            string title = "frmMain_DataError";

            if (anError.Context == DataGridViewDataErrorContexts.Commit)
            {
                PublicVar.FillMsgLog(title + ":Commit error");
            }
            if (anError.Context == DataGridViewDataErrorContexts.CurrentCellChange)
            {
                PublicVar.FillMsgLog(title + ":Cell change error");
            }
            if (anError.Context == DataGridViewDataErrorContexts.Parsing)
            {
                PublicVar.FillMsgLog(title + ":parsing error error");
            }
            if (anError.Context == DataGridViewDataErrorContexts.LeaveControl)
            {
                PublicVar.FillMsgLog(title + ":leave control error");
            }
            if (anError.Exception is ConstraintException)
            {
                DataGridView view = (DataGridView)sender;
                // The same fixed text marks both the row and the failing cell. Setting
                // ThrowException to false stops the grid from rethrowing the constraint error.
                view.Rows[anError.RowIndex].ErrorText = "an error";
                view.Rows[anError.RowIndex].Cells[anError.ColumnIndex].ErrorText = "an error";
                anError.ThrowException = false;
            }
        }

        private void 觸價管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BringToFront("frmMITTrade"))
            {
                return;
            }
            frmMITTrade mt = new frmMITTrade();
            mt.Icon = ZalnoDor.Properties.Resources.logo;
            mt.Show();
            mt.BringToFront();
        }

        private void 操作手冊toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (BringToFront("frmRefDoc"))
            {
                return;
            }
            // The document address is read from Settings.Default.RefDocURL, and FillDebugLog is
            // passed to the window as a delegate.
            frmRefDoc frmDoc = new frmRefDoc(ZalnoDor.Properties.Settings.Default.RefDocURL, new ixsaFen.WriteDebugLogDelegate(PublicVar.FillDebugLog));
            frmDoc.Icon = ZalnoDor.Properties.Resources.logo;
            frmDoc.Show(this);
            frmDoc.BringToFront();
        }

        /// <summary>
        /// e.RowIndex indexes MsgList directly. This relies on RowCount being kept equal to
        /// MsgList.Count.
        /// </summary>
        private void dgvMsgList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (MsgList.Count == 0) return;

                // The column is checked by name, so the handler supplies values only for MsgText
                // and ignores any other column.
                if (dgvMsgList.Columns[e.ColumnIndex].Name == "MsgText")
                {
                    e.Value = MsgList[e.RowIndex].ToString();
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("dgvMsgList_CellValueNeeded" + ex.Message);
            }
        }

        /// <summary>
        /// Batch, spread and link order windows increment the counter first, like trade boxes, and
        /// can be opened any number of times.
        /// </summary>
        private void 批次下單ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PublicVar.lastFormNo++;
            var frmOptionBatchTrade = new frmOptionBatchTrade(PublicVar.lastFormNo)
            {
                Icon = ZalnoDor.Properties.Resources.logo
            };
            frmOptionBatchTrade.Show(this);
        }

        private void 回報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 價差下單ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PublicVar.lastFormNo++;
            var frmSpreadTrade = new frmSpreadTrade(PublicVar.lastFormNo)
            {
                Icon = ZalnoDor.Properties.Resources.logo
            };
            frmSpreadTrade.Show(this);
        }

        private void 組合商品連動下單ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PublicVar.lastFormNo++;
            var frmLinkTrade = new frmLinkTrade(PublicVar.lastFormNo)
            {
                Icon = ZalnoDor.Properties.Resources.logo
            };
            frmLinkTrade.Show(this);
        }

        private void 委託彙總ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BringToFront("frmOrderSummary"))
            {
                return;
            }
            var frm = new frmOrderSummary(null, null)
            {
                FormNo = PublicVar.lastFormNo++,
                Icon = ZalnoDor.Properties.Resources.logo
            };
            frm.Show(this);
        }


        private void 自設版面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (BringToFront("frmTemplateSetup"))
                {
                    return;
                }
                // The callback is a method of this form, so template saves run with access to this
                // form's layout helpers and to Application.OpenForms.
                var frm = new frmTemplateSetup(TemplateSetupCallBack)
                {
                    Icon = ZalnoDor.Properties.Resources.logo
                };
                frm.Show(this);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("自設版面:" + ex.Message);
            }
        }

        /// <summary>
        /// Mode 4 only refreshes the template menu. Every other mode first deletes the file with
        /// that name under Export. Mode 3 stops after the delete; all other modes write a fresh
        /// snapshot of the open forms.
        /// </summary>
        private void TemplateSetupCallBack(int mode, string templateName)
        {
            try
            {
                if (mode == 4)
                {
                    ShowTemplate();
                    return;
                }
                string templateFile = PublicVar.pathExport + "\\" + templateName;
                if (File.Exists(templateFile))
                {
                    File.Delete(templateFile);
                }
                
                if (mode != 3)
                {
                    // The snapshot uses a new DataSet, so dsFormInfo and the default layout file
                    // are not changed by saving a template.
                    DataSet ds = new DataSet();
                    ds.Tables.Add(ixsaFen.Function.FormPosit());

                    DataTable dt = ds.Tables[0];
                    int sNo = 0;
                    foreach (Form frm in Application.OpenForms)
                    {
                        sNo++;
                        // Trade boxes get SetFormStatus before their row is written; the
                        // close-time save in FormClosing writes box rows without calling it.
                        switch (frm.Name)
                        {
                            case "frmTradeBox":
                                (frm as frmTradeBox).SetFormStatus();
                                break;
                            case "frmTradeBox_B":
                                (frm as frmTradeBox_B).SetFormStatus();
                                break;
                            case "frmTradeBox_C":
                                (frm as frmTradeBox_C).SetFormStatus();
                                break;
                            case "frmTradeBox_D":
                                (frm as frmTradeBox_D).SetFormStatus();
                                break;
                        }
                        SaveFormInfo(frm, ref dt, sNo);
                    }
                    // WriteXml creates the file that was deleted above, containing only the
                    // snapshot table.
                    ds.WriteXml(templateFile);
                }
                // ShowTemplate also runs after a mode 3 delete, so the template menu is rebuilt in
                // every mode except the early return of mode 4.
                ShowTemplate();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("TemplateSetupCallBack:" + ex.Message);
            }

        }

        /// <summary>
        /// The menu item's text is used as the template file name under Export. Items 1–4 are
        /// disabled while a load runs, and a click that arrives while any of them is disabled is
        /// ignored.
        /// </summary>
        private void 版面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.版面1ToolStripMenuItem.Enabled || !this.版面2ToolStripMenuItem.Enabled || !this.版面3ToolStripMenuItem.Enabled || !this.版面4ToolStripMenuItem.Enabled)
                {
                    return;
                }

                this.版面1ToolStripMenuItem.Enabled = false;
                this.版面2ToolStripMenuItem.Enabled = false;
                this.版面3ToolStripMenuItem.Enabled = false;
                this.版面4ToolStripMenuItem.Enabled = false;

                var item = (ToolStripMenuItem)sender;
                // Worked example: a menu item showing the text Day loads the file named Day under
                // the Export folder.
                string templateName = item.Text;
                string templateFile = PublicVar.pathExport + "\\" + templateName;

                if (File.Exists(templateFile))
                {
                    // All owned windows except template setup are closed before loading, so the
                    // template replaces the current layout instead of adding to it. If the file is
                    // missing, nothing is closed.
                    foreach (Form frm in this.OwnedForms)
                    {
                        if (frm.Name != "frmTemplateSetup")
                        {
                            // Closing forms inside this loop is allowed because OwnedForms returns
                            // a new array rather than a live collection.
                            frm.Close();
                        }
                    }
                    // LoadFormInfo replaces the rows of dsFormInfo with the template's rows; at
                    // close those rows are rebuilt from the windows that are open then.
                    LoadFormInfo(templateFile);
                }
                // LoadFormInfo catches its own errors, so a template that fails to load still
                // leaves the items re-enabled here.
                this.版面1ToolStripMenuItem.Enabled = true;
                this.版面2ToolStripMenuItem.Enabled = true;
                this.版面3ToolStripMenuItem.Enabled = true;
                this.版面4ToolStripMenuItem.Enabled = true;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("版面ToolStripMenuItem_Click:" + ex.Message);
            }
        }

        private void 期貨行情揭示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (BringToFront("frmQuoteBoardHorizontal"))
                {
                    return;
                }
                // Only one horizontal futures board is kept among owned forms; a second click
                // brings the existing one forward.
                frmQuoteBoardHorizontal fw = new frmQuoteBoardHorizontal();
                fw.Icon = ZalnoDor.Properties.Resources.logo;
                fw.Show(this);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("期貨行情揭示:" + ex.Message);
            }
        }

        private void 選擇權行情揭示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (BringToFront("frmQuoteBoardOption"))
                {
                    return;
                }
                frmQuoteBoardOption fw = new frmQuoteBoardOption();
                fw.Icon = ZalnoDor.Properties.Resources.logo;
                fw.Show(this);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("選擇權行情揭示:" + ex.Message);
            }
        }

        private void 觸時下單ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BringToFront("frmTimeOrder"))
            {
                return;
            }
            frmTimeOrder timeOrder = new frmTimeOrder()
            {
                FormNo = PublicVar.lastFormNo++,
                Icon = ZalnoDor.Properties.Resources.logo
            };

            timeOrder.Show(this);
        }

        private void 平倉明細ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BringToFront("frmOffsetDetail"))
            {
                return;
            }

            frmOffsetDetail frmOffset = new frmOffsetDetail(null, null, null)
            {
                FormNo = PublicVar.lastFormNo++,
                Icon = ZalnoDor.Properties.Resources.logo
            };
            frmOffset.Show(this);
        }

        /// <summary>
        /// Spread and stock futures boards have no single-instance check. The title follows the UI
        /// language.
        /// </summary>
        private void 期貨價差行情揭示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new frmBasicQuoteBoard(frmBasicQuoteBoard.CmdKind.FuturesSpread)
                {
                    Text = (Variables.UI_Language == "en-US") ? "Futures Spread Market Data Disclose" : "期貨價差行情揭示",
                    Icon = ZalnoDor.Properties.Resources.logo
                };
                frm.Show(this);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("期貨價差行情揭示:" + ex.Message);
            }
        }

        private void 個股期貨行情揭示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                new frmBasicQuoteBoard(frmBasicQuoteBoard.CmdKind.StkFutures)
                {
                    Text = (Variables.UI_Language == "en-US") ? "Single Stock Futures Market Data Disclose" : "個股期貨行情揭示",
                    Icon = ZalnoDor.Properties.Resources.logo
                }.Show(this);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("個股期貨行情揭示:" + ex.Message);
            }
        }

        private void 個股期貨價差行情揭示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                new frmBasicQuoteBoard(frmBasicQuoteBoard.CmdKind.StkFuturesSpread)
                {
                    Text = (Variables.UI_Language == "en-US") ? "Single Stock Futures Spread Market Data Disclose" : "個股期貨價差行情揭示",
                    Icon = ZalnoDor.Properties.Resources.logo
                }.Show(this);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("個股期貨價差行情揭示:" + ex.Message);
            }
        }

        private void 分時表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tick table takes a number from the shared counter but has no single-instance
            // check, so each click opens another one.
            new frmTickTable()
            {
                FormNo = PublicVar.lastFormNo++,
                Icon = ZalnoDor.Properties.Resources.logo
            }.Show(this);
        }

        /// <summary>
        /// The dialog is modal, and the order settings are saved once it closes, whether or not
        /// anything changed.
        /// </summary>
        private void 下單設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ZalnoDor.UserConfig.frmOrderSetting()
            {
                Icon = ZalnoDor.Properties.Resources.logo
            }.ShowDialog();
            PublicVar.SaveOrderControlSetting();
        }

        private void 下單匣ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the 一般下單 and 下單匣 menu items call this handler, and each click opens another
            // window.
            new ZalnoDor.TradeBox.frmTraditionTradeBox()
            {
                Icon = ZalnoDor.Properties.Resources.logo
            }.Show(this);
        }

        private void basketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new basket window; there is no check for an existing one.
            new ZalnoDor.TradeBox.frmBasketTrade2()
            {
                Icon = ZalnoDor.Properties.Resources.logo
            }.Show(this);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // The title is set in code here and is the same under en-US, unlike the boards below,
            // whose titles follow UI_Language.
            new frmEVTAVIKStrategy()
            {
                Icon = ZalnoDor.Properties.Resources.logo,
                Text = "EVTAVIK 期權智多星"
            }.Show(this);
        }

        private void 十檔報價表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ZalnoDor.QuoteBoard.frmTenQuoteBoard()
            {
                Icon = ZalnoDor.Properties.Resources.logo,
                Text = (Variables.UI_Language == "en-US") ? "Best 10 Quoting" : "十檔報價表"

            }.Show(this);
        }

        private void 國外選擇權行情揭示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item is visible only when ShowForeignCommodity is "Y", as decided in
            // frmMain_Shown.
            new ZalnoDor.QuoteBoard.frmForeignOptionBoard()
            {
                Icon = ZalnoDor.Properties.Resources.logo,
                Text = (Variables.UI_Language == "en-US") ? "Outbound Option Market Data Disclose" : "國外選擇權行情揭示"
            }.Show(this);
        }

        private void 國外期貨行情揭示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the foreign option board, the foreign futures item is not hidden by any flag
            // in this form.
            new ZalnoDor.QuoteBoard.frmForeignFuturesBoard()
            {
                Icon = ZalnoDor.Properties.Resources.logo,
                Text = (Variables.UI_Language == "en-US") ? "Outbound Futures Market Data Disclose" : "國外期貨行情揭示"
            }.Show(this);
        }

        #region Windows Form 設計工具產生的程式碼
        /// <summary>
        /// components stays null unless the designer adds a component that needs disposal; Dispose
        /// checks for that before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        /// <summary>
        /// This item holds the two basic order entries. frmMain_Shown can hide it for 'A' logins,
        /// and tct_onTradeLogined can hide it for 'G' logins.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 下單ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 回報ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip ssPanel;
        /// <summary>
        /// ssPanel1 follows the onQuoteLogined result and ssPanel2 the onTradeLogined result: a
        /// green background for success and red for failure.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel ssPanel1;
        private System.Windows.Forms.ToolStripStatusLabel ssPanel2;
        private System.Windows.Forms.ToolStripStatusLabel ssPanel3;
        private System.Windows.Forms.ToolStripStatusLabel ssPanel4;
        private System.Windows.Forms.DataGridView dgvMsgList;
        private System.Windows.Forms.ToolStripMenuItem 帳務資料查詢ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 下單匣字體與列高ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 交易精靈ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 停利精靈OCOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系統設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel ssPanel5;
        private System.Windows.Forms.ToolStripMenuItem 委託回報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 成交回報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帳務簡覽ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 完整帳務ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 部位查詢ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 部位匯總ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 觸價管理ToolStripMenuItem;
        /// <summary>
        /// ssPanelMIT is coloured by PublicVar_OnWizardEnable and shown or hidden by
        /// tct_onTradeLogined.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel ssPanelMIT;
        private System.Windows.Forms.ToolStripMenuItem 操作手冊toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Order;
        private System.Windows.Forms.ToolStripMenuItem 閃電下單ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批次下單ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 價差下單ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 組合商品連動下單ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 委託彙總ToolStripMenuItem;
        /// <summary>
        /// The five 版面 items share 版面ToolStripMenuItem_Click, and ShowTemplate sets their text from
        /// template names.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 版面1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 版面2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 版面3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 版面4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 版面5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自設版面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 多帳號設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 觸時下單ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 平倉明細ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 期貨行情揭示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 選擇權行情揭示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 期貨價差行情揭示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 個股期貨行情揭示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 個股期貨價差行情揭示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel tssGroupTrade;
        private System.Windows.Forms.ToolStripMenuItem 分時表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下單設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下單匣ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem basketToolStripMenuItem;
        /// <summary>
        /// 閃電下單ToolStripMenuItem1 and 閃電下單ToolStripMenuItem both call 下單ToolStripMenuItem_Click.
        /// The first sits under 下單ToolStripMenuItem and the second under toolStripMenuItem_Order.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 閃電下單ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 一般下單ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 十檔報價表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 國外選擇權行情揭示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 國外期貨行情揭示ToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here. The datasets, log writers and report
            // modules are released in frmMain_FormClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// dgvMsgList is set to VirtualMode, so its cells come only from dgvMsgList_CellValueNeeded
        /// and never from a bound source. The ApplyResources calls here use the culture chosen in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.系統設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下單匣字體與列高ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.自設版面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.多帳號設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下單設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.期貨行情揭示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.選擇權行情揭示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.期貨價差行情揭示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.個股期貨行情揭示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.個股期貨價差行情揭示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分時表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.十檔報價表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.國外選擇權行情揭示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.國外期貨行情揭示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下單ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.閃電下單ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.一般下單ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Order = new System.Windows.Forms.ToolStripMenuItem();
            this.閃電下單ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批次下單ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.價差下單ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.組合商品連動下單ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.觸時下單ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下單匣ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.basketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.回報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.委託回報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.成交回報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.委託彙總ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帳務資料查詢ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帳務簡覽ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.完整帳務ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.部位查詢ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.部位匯總ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.平倉明細ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.交易精靈ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.停利精靈OCOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.觸價管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作手冊toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.版面1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.版面2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.版面3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.版面4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.版面5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ssPanel = new System.Windows.Forms.StatusStrip();
            this.ssPanel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssPanel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssPanel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssPanel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssPanel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssPanelMIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssGroupTrade = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgvMsgList = new System.Windows.Forms.DataGridView();
            this.menuStrip1.SuspendLayout();
            this.ssPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMsgList)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.下單ToolStripMenuItem,
            this.toolStripMenuItem_Order,
            this.回報ToolStripMenuItem,
            this.帳務資料查詢ToolStripMenuItem,
            this.交易精靈ToolStripMenuItem,
            this.操作手冊toolStripMenuItem2,
            this.版面1ToolStripMenuItem,
            this.版面2ToolStripMenuItem,
            this.版面3ToolStripMenuItem,
            this.版面4ToolStripMenuItem,
            this.版面5ToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系統設定ToolStripMenuItem,
            this.下單匣字體與列高ToolStripMenuItem,
            this.自設版面ToolStripMenuItem,
            this.多帳號設定ToolStripMenuItem,
            this.下單設定ToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // 系統設定ToolStripMenuItem
            // 
            resources.ApplyResources(this.系統設定ToolStripMenuItem, "系統設定ToolStripMenuItem");
            this.系統設定ToolStripMenuItem.Name = "系統設定ToolStripMenuItem";
            this.系統設定ToolStripMenuItem.Click += new System.EventHandler(this.系統設定ToolStripMenuItem_Click);
            // 
            // 下單匣字體與列高ToolStripMenuItem
            // 
            resources.ApplyResources(this.下單匣字體與列高ToolStripMenuItem, "下單匣字體與列高ToolStripMenuItem");
            this.下單匣字體與列高ToolStripMenuItem.Name = "下單匣字體與列高ToolStripMenuItem";
            this.下單匣字體與列高ToolStripMenuItem.Click += new System.EventHandler(this.下單匣字體與列高ToolStripMenuItem_Click);
            // 
            // 自設版面ToolStripMenuItem
            // 
            resources.ApplyResources(this.自設版面ToolStripMenuItem, "自設版面ToolStripMenuItem");
            this.自設版面ToolStripMenuItem.Name = "自設版面ToolStripMenuItem";
            this.自設版面ToolStripMenuItem.Click += new System.EventHandler(this.自設版面ToolStripMenuItem_Click);
            // 
            // 多帳號設定ToolStripMenuItem
            // 
            resources.ApplyResources(this.多帳號設定ToolStripMenuItem, "多帳號設定ToolStripMenuItem");
            this.多帳號設定ToolStripMenuItem.Name = "多帳號設定ToolStripMenuItem";
            this.多帳號設定ToolStripMenuItem.Click += new System.EventHandler(this.多帳號設定ToolStripMenuItem_Click);
            // 
            // 下單設定ToolStripMenuItem
            // 
            resources.ApplyResources(this.下單設定ToolStripMenuItem, "下單設定ToolStripMenuItem");
            this.下單設定ToolStripMenuItem.Name = "下單設定ToolStripMenuItem";
            this.下單設定ToolStripMenuItem.Click += new System.EventHandler(this.下單設定ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.期貨行情揭示ToolStripMenuItem,
            this.選擇權行情揭示ToolStripMenuItem,
            this.期貨價差行情揭示ToolStripMenuItem,
            this.個股期貨行情揭示ToolStripMenuItem,
            this.個股期貨價差行情揭示ToolStripMenuItem,
            this.分時表ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.十檔報價表ToolStripMenuItem,
            this.國外選擇權行情揭示ToolStripMenuItem,
            this.國外期貨行情揭示ToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // 期貨行情揭示ToolStripMenuItem
            // 
            resources.ApplyResources(this.期貨行情揭示ToolStripMenuItem, "期貨行情揭示ToolStripMenuItem");
            this.期貨行情揭示ToolStripMenuItem.Name = "期貨行情揭示ToolStripMenuItem";
            this.期貨行情揭示ToolStripMenuItem.Click += new System.EventHandler(this.期貨行情揭示ToolStripMenuItem_Click);
            // 
            // 選擇權行情揭示ToolStripMenuItem
            // 
            resources.ApplyResources(this.選擇權行情揭示ToolStripMenuItem, "選擇權行情揭示ToolStripMenuItem");
            this.選擇權行情揭示ToolStripMenuItem.Name = "選擇權行情揭示ToolStripMenuItem";
            this.選擇權行情揭示ToolStripMenuItem.Click += new System.EventHandler(this.選擇權行情揭示ToolStripMenuItem_Click);
            // 
            // 期貨價差行情揭示ToolStripMenuItem
            // 
            resources.ApplyResources(this.期貨價差行情揭示ToolStripMenuItem, "期貨價差行情揭示ToolStripMenuItem");
            this.期貨價差行情揭示ToolStripMenuItem.Name = "期貨價差行情揭示ToolStripMenuItem";
            this.期貨價差行情揭示ToolStripMenuItem.Click += new System.EventHandler(this.期貨價差行情揭示ToolStripMenuItem_Click);
            // 
            // 個股期貨行情揭示ToolStripMenuItem
            // 
            resources.ApplyResources(this.個股期貨行情揭示ToolStripMenuItem, "個股期貨行情揭示ToolStripMenuItem");
            this.個股期貨行情揭示ToolStripMenuItem.Name = "個股期貨行情揭示ToolStripMenuItem";
            this.個股期貨行情揭示ToolStripMenuItem.Click += new System.EventHandler(this.個股期貨行情揭示ToolStripMenuItem_Click);
            // 
            // 個股期貨價差行情揭示ToolStripMenuItem
            // 
            resources.ApplyResources(this.個股期貨價差行情揭示ToolStripMenuItem, "個股期貨價差行情揭示ToolStripMenuItem");
            this.個股期貨價差行情揭示ToolStripMenuItem.Name = "個股期貨價差行情揭示ToolStripMenuItem";
            this.個股期貨價差行情揭示ToolStripMenuItem.Click += new System.EventHandler(this.個股期貨價差行情揭示ToolStripMenuItem_Click);
            // 
            // 分時表ToolStripMenuItem
            // 
            resources.ApplyResources(this.分時表ToolStripMenuItem, "分時表ToolStripMenuItem");
            this.分時表ToolStripMenuItem.Name = "分時表ToolStripMenuItem";
            this.分時表ToolStripMenuItem.Click += new System.EventHandler(this.分時表ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // 十檔報價表ToolStripMenuItem
            // 
            resources.ApplyResources(this.十檔報價表ToolStripMenuItem, "十檔報價表ToolStripMenuItem");
            this.十檔報價表ToolStripMenuItem.Name = "十檔報價表ToolStripMenuItem";
            this.十檔報價表ToolStripMenuItem.Click += new System.EventHandler(this.十檔報價表ToolStripMenuItem_Click);
            // 
            // 國外選擇權行情揭示ToolStripMenuItem
            // 
            resources.ApplyResources(this.國外選擇權行情揭示ToolStripMenuItem, "國外選擇權行情揭示ToolStripMenuItem");
            this.國外選擇權行情揭示ToolStripMenuItem.Name = "國外選擇權行情揭示ToolStripMenuItem";
            this.國外選擇權行情揭示ToolStripMenuItem.Click += new System.EventHandler(this.國外選擇權行情揭示ToolStripMenuItem_Click);
            // 
            // 國外期貨行情揭示ToolStripMenuItem
            // 
            resources.ApplyResources(this.國外期貨行情揭示ToolStripMenuItem, "國外期貨行情揭示ToolStripMenuItem");
            this.國外期貨行情揭示ToolStripMenuItem.Name = "國外期貨行情揭示ToolStripMenuItem";
            this.國外期貨行情揭示ToolStripMenuItem.Click += new System.EventHandler(this.國外期貨行情揭示ToolStripMenuItem_Click);
            // 
            // 下單ToolStripMenuItem
            // 
            resources.ApplyResources(this.下單ToolStripMenuItem, "下單ToolStripMenuItem");
            this.下單ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.閃電下單ToolStripMenuItem1,
            this.一般下單ToolStripMenuItem});
            this.下單ToolStripMenuItem.Name = "下單ToolStripMenuItem";
            // 
            // 閃電下單ToolStripMenuItem1
            // 
            resources.ApplyResources(this.閃電下單ToolStripMenuItem1, "閃電下單ToolStripMenuItem1");
            this.閃電下單ToolStripMenuItem1.Name = "閃電下單ToolStripMenuItem1";
            this.閃電下單ToolStripMenuItem1.Click += new System.EventHandler(this.下單ToolStripMenuItem_Click);
            // 
            // 一般下單ToolStripMenuItem
            // 
            resources.ApplyResources(this.一般下單ToolStripMenuItem, "一般下單ToolStripMenuItem");
            this.一般下單ToolStripMenuItem.Name = "一般下單ToolStripMenuItem";
            this.一般下單ToolStripMenuItem.Click += new System.EventHandler(this.下單匣ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Order
            // 
            resources.ApplyResources(this.toolStripMenuItem_Order, "toolStripMenuItem_Order");
            this.toolStripMenuItem_Order.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.閃電下單ToolStripMenuItem,
            this.批次下單ToolStripMenuItem,
            this.價差下單ToolStripMenuItem,
            this.組合商品連動下單ToolStripMenuItem,
            this.觸時下單ToolStripMenuItem,
            this.下單匣ToolStripMenuItem,
            this.basketToolStripMenuItem});
            this.toolStripMenuItem_Order.Name = "toolStripMenuItem_Order";
            // 
            // 閃電下單ToolStripMenuItem
            // 
            resources.ApplyResources(this.閃電下單ToolStripMenuItem, "閃電下單ToolStripMenuItem");
            this.閃電下單ToolStripMenuItem.Name = "閃電下單ToolStripMenuItem";
            this.閃電下單ToolStripMenuItem.Click += new System.EventHandler(this.下單ToolStripMenuItem_Click);
            // 
            // 批次下單ToolStripMenuItem
            // 
            resources.ApplyResources(this.批次下單ToolStripMenuItem, "批次下單ToolStripMenuItem");
            this.批次下單ToolStripMenuItem.Name = "批次下單ToolStripMenuItem";
            this.批次下單ToolStripMenuItem.Click += new System.EventHandler(this.批次下單ToolStripMenuItem_Click);
            // 
            // 價差下單ToolStripMenuItem
            // 
            resources.ApplyResources(this.價差下單ToolStripMenuItem, "價差下單ToolStripMenuItem");
            this.價差下單ToolStripMenuItem.Name = "價差下單ToolStripMenuItem";
            this.價差下單ToolStripMenuItem.Click += new System.EventHandler(this.價差下單ToolStripMenuItem_Click);
            // 
            // 組合商品連動下單ToolStripMenuItem
            // 
            resources.ApplyResources(this.組合商品連動下單ToolStripMenuItem, "組合商品連動下單ToolStripMenuItem");
            this.組合商品連動下單ToolStripMenuItem.Name = "組合商品連動下單ToolStripMenuItem";
            this.組合商品連動下單ToolStripMenuItem.Click += new System.EventHandler(this.組合商品連動下單ToolStripMenuItem_Click);
            // 
            // 觸時下單ToolStripMenuItem
            // 
            resources.ApplyResources(this.觸時下單ToolStripMenuItem, "觸時下單ToolStripMenuItem");
            this.觸時下單ToolStripMenuItem.Name = "觸時下單ToolStripMenuItem";
            this.觸時下單ToolStripMenuItem.Click += new System.EventHandler(this.觸時下單ToolStripMenuItem_Click);
            // 
            // 下單匣ToolStripMenuItem
            // 
            resources.ApplyResources(this.下單匣ToolStripMenuItem, "下單匣ToolStripMenuItem");
            this.下單匣ToolStripMenuItem.Name = "下單匣ToolStripMenuItem";
            this.下單匣ToolStripMenuItem.Click += new System.EventHandler(this.下單匣ToolStripMenuItem_Click);
            // 
            // basketToolStripMenuItem
            // 
            resources.ApplyResources(this.basketToolStripMenuItem, "basketToolStripMenuItem");
            this.basketToolStripMenuItem.Name = "basketToolStripMenuItem";
            this.basketToolStripMenuItem.Click += new System.EventHandler(this.basketToolStripMenuItem_Click);
            // 
            // 回報ToolStripMenuItem
            // 
            resources.ApplyResources(this.回報ToolStripMenuItem, "回報ToolStripMenuItem");
            this.回報ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.委託回報ToolStripMenuItem,
            this.成交回報ToolStripMenuItem,
            this.委託彙總ToolStripMenuItem});
            this.回報ToolStripMenuItem.Name = "回報ToolStripMenuItem";
            this.回報ToolStripMenuItem.Click += new System.EventHandler(this.回報ToolStripMenuItem_Click);
            // 
            // 委託回報ToolStripMenuItem
            // 
            resources.ApplyResources(this.委託回報ToolStripMenuItem, "委託回報ToolStripMenuItem");
            this.委託回報ToolStripMenuItem.Name = "委託回報ToolStripMenuItem";
            this.委託回報ToolStripMenuItem.Click += new System.EventHandler(this.委託回報ToolStripMenuItem_Click);
            // 
            // 成交回報ToolStripMenuItem
            // 
            resources.ApplyResources(this.成交回報ToolStripMenuItem, "成交回報ToolStripMenuItem");
            this.成交回報ToolStripMenuItem.Name = "成交回報ToolStripMenuItem";
            this.成交回報ToolStripMenuItem.Click += new System.EventHandler(this.成交回報ToolStripMenuItem_Click);
            // 
            // 委託彙總ToolStripMenuItem
            // 
            resources.ApplyResources(this.委託彙總ToolStripMenuItem, "委託彙總ToolStripMenuItem");
            this.委託彙總ToolStripMenuItem.Name = "委託彙總ToolStripMenuItem";
            this.委託彙總ToolStripMenuItem.Click += new System.EventHandler(this.委託彙總ToolStripMenuItem_Click);
            // 
            // 帳務資料查詢ToolStripMenuItem
            // 
            resources.ApplyResources(this.帳務資料查詢ToolStripMenuItem, "帳務資料查詢ToolStripMenuItem");
            this.帳務資料查詢ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帳務簡覽ToolStripMenuItem,
            this.完整帳務ToolStripMenuItem,
            this.部位查詢ToolStripMenuItem,
            this.部位匯總ToolStripMenuItem,
            this.平倉明細ToolStripMenuItem});
            this.帳務資料查詢ToolStripMenuItem.Name = "帳務資料查詢ToolStripMenuItem";
            // 
            // 帳務簡覽ToolStripMenuItem
            // 
            resources.ApplyResources(this.帳務簡覽ToolStripMenuItem, "帳務簡覽ToolStripMenuItem");
            this.帳務簡覽ToolStripMenuItem.Name = "帳務簡覽ToolStripMenuItem";
            this.帳務簡覽ToolStripMenuItem.Click += new System.EventHandler(this.帳務簡覽ToolStripMenuItem_Click);
            // 
            // 完整帳務ToolStripMenuItem
            // 
            resources.ApplyResources(this.完整帳務ToolStripMenuItem, "完整帳務ToolStripMenuItem");
            this.完整帳務ToolStripMenuItem.Name = "完整帳務ToolStripMenuItem";
            this.完整帳務ToolStripMenuItem.Click += new System.EventHandler(this.完整帳務ToolStripMenuItem_Click);
            // 
            // 部位查詢ToolStripMenuItem
            // 
            resources.ApplyResources(this.部位查詢ToolStripMenuItem, "部位查詢ToolStripMenuItem");
            this.部位查詢ToolStripMenuItem.Name = "部位查詢ToolStripMenuItem";
            this.部位查詢ToolStripMenuItem.Click += new System.EventHandler(this.部位查詢ToolStripMenuItem_Click);
            // 
            // 部位匯總ToolStripMenuItem
            // 
            resources.ApplyResources(this.部位匯總ToolStripMenuItem, "部位匯總ToolStripMenuItem");
            this.部位匯總ToolStripMenuItem.Name = "部位匯總ToolStripMenuItem";
            this.部位匯總ToolStripMenuItem.Click += new System.EventHandler(this.部位匯總ToolStripMenuItem_Click);
            // 
            // 平倉明細ToolStripMenuItem
            // 
            resources.ApplyResources(this.平倉明細ToolStripMenuItem, "平倉明細ToolStripMenuItem");
            this.平倉明細ToolStripMenuItem.Name = "平倉明細ToolStripMenuItem";
            this.平倉明細ToolStripMenuItem.Click += new System.EventHandler(this.平倉明細ToolStripMenuItem_Click);
            // 
            // 交易精靈ToolStripMenuItem
            // 
            resources.ApplyResources(this.交易精靈ToolStripMenuItem, "交易精靈ToolStripMenuItem");
            this.交易精靈ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.停利精靈OCOToolStripMenuItem,
            this.觸價管理ToolStripMenuItem});
            this.交易精靈ToolStripMenuItem.Name = "交易精靈ToolStripMenuItem";
            // 
            // 停利精靈OCOToolStripMenuItem
            // 
            resources.ApplyResources(this.停利精靈OCOToolStripMenuItem, "停利精靈OCOToolStripMenuItem");
            this.停利精靈OCOToolStripMenuItem.Name = "停利精靈OCOToolStripMenuItem";
            this.停利精靈OCOToolStripMenuItem.Click += new System.EventHandler(this.停利精靈OCOToolStripMenuItem_Click);
            // 
            // 觸價管理ToolStripMenuItem
            // 
            resources.ApplyResources(this.觸價管理ToolStripMenuItem, "觸價管理ToolStripMenuItem");
            this.觸價管理ToolStripMenuItem.Name = "觸價管理ToolStripMenuItem";
            this.觸價管理ToolStripMenuItem.Click += new System.EventHandler(this.觸價管理ToolStripMenuItem_Click);
            // 
            // 操作手冊toolStripMenuItem2
            // 
            resources.ApplyResources(this.操作手冊toolStripMenuItem2, "操作手冊toolStripMenuItem2");
            this.操作手冊toolStripMenuItem2.Name = "操作手冊toolStripMenuItem2";
            this.操作手冊toolStripMenuItem2.Click += new System.EventHandler(this.操作手冊toolStripMenuItem2_Click);
            // 
            // 版面1ToolStripMenuItem
            // 
            resources.ApplyResources(this.版面1ToolStripMenuItem, "版面1ToolStripMenuItem");
            this.版面1ToolStripMenuItem.Name = "版面1ToolStripMenuItem";
            this.版面1ToolStripMenuItem.Click += new System.EventHandler(this.版面ToolStripMenuItem_Click);
            // 
            // 版面2ToolStripMenuItem
            // 
            resources.ApplyResources(this.版面2ToolStripMenuItem, "版面2ToolStripMenuItem");
            this.版面2ToolStripMenuItem.Name = "版面2ToolStripMenuItem";
            this.版面2ToolStripMenuItem.Click += new System.EventHandler(this.版面ToolStripMenuItem_Click);
            // 
            // 版面3ToolStripMenuItem
            // 
            resources.ApplyResources(this.版面3ToolStripMenuItem, "版面3ToolStripMenuItem");
            this.版面3ToolStripMenuItem.Name = "版面3ToolStripMenuItem";
            this.版面3ToolStripMenuItem.Click += new System.EventHandler(this.版面ToolStripMenuItem_Click);
            // 
            // 版面4ToolStripMenuItem
            // 
            resources.ApplyResources(this.版面4ToolStripMenuItem, "版面4ToolStripMenuItem");
            this.版面4ToolStripMenuItem.Name = "版面4ToolStripMenuItem";
            this.版面4ToolStripMenuItem.Click += new System.EventHandler(this.版面ToolStripMenuItem_Click);
            // 
            // 版面5ToolStripMenuItem
            // 
            resources.ApplyResources(this.版面5ToolStripMenuItem, "版面5ToolStripMenuItem");
            this.版面5ToolStripMenuItem.Name = "版面5ToolStripMenuItem";
            this.版面5ToolStripMenuItem.Click += new System.EventHandler(this.版面ToolStripMenuItem_Click);
            // 
            // ssPanel
            // 
            resources.ApplyResources(this.ssPanel, "ssPanel");
            this.ssPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ssPanel1,
            this.ssPanel2,
            this.ssPanel3,
            this.ssPanel4,
            this.ssPanel5,
            this.ssPanelMIT,
            this.tssGroupTrade});
            this.ssPanel.Name = "ssPanel";
            // 
            // ssPanel1
            // 
            resources.ApplyResources(this.ssPanel1, "ssPanel1");
            this.ssPanel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ssPanel1.Name = "ssPanel1";
            // 
            // ssPanel2
            // 
            resources.ApplyResources(this.ssPanel2, "ssPanel2");
            this.ssPanel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ssPanel2.Name = "ssPanel2";
            // 
            // ssPanel3
            // 
            resources.ApplyResources(this.ssPanel3, "ssPanel3");
            this.ssPanel3.Name = "ssPanel3";
            // 
            // ssPanel4
            // 
            resources.ApplyResources(this.ssPanel4, "ssPanel4");
            this.ssPanel4.Name = "ssPanel4";
            // 
            // ssPanel5
            // 
            resources.ApplyResources(this.ssPanel5, "ssPanel5");
            this.ssPanel5.Name = "ssPanel5";
            // 
            // ssPanelMIT
            // 
            resources.ApplyResources(this.ssPanelMIT, "ssPanelMIT");
            this.ssPanelMIT.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ssPanelMIT.Name = "ssPanelMIT";
            // 
            // tssGroupTrade
            // 
            resources.ApplyResources(this.tssGroupTrade, "tssGroupTrade");
            this.tssGroupTrade.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tssGroupTrade.Name = "tssGroupTrade";
            // 
            // dgvMsgList
            // 
            resources.ApplyResources(this.dgvMsgList, "dgvMsgList");
            this.dgvMsgList.AllowUserToAddRows = false;
            this.dgvMsgList.AllowUserToDeleteRows = false;
            this.dgvMsgList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMsgList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMsgList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMsgList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMsgList.Name = "dgvMsgList";
            this.dgvMsgList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMsgList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMsgList.RowHeadersVisible = false;
            this.dgvMsgList.RowTemplate.Height = 24;
            this.dgvMsgList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMsgList.ShowCellToolTips = false;
            this.dgvMsgList.VirtualMode = true;
            this.dgvMsgList.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvMsgList_CellValueNeeded);
            this.dgvMsgList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvMsgList_DataError);
            this.dgvMsgList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvMsgList_MouseMove);
            this.dgvMsgList.Resize += new System.EventHandler(this.dgvMsgList_Resize);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ssPanel);
            this.Controls.Add(this.dgvMsgList);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ssPanel.ResumeLayout(false);
            this.ssPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMsgList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
