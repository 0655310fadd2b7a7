/*
 * Shows a grid of closed-position details, two rows per reply record, with a totals row at the
 * end, filled from 1624 replies. btnQuery_Click resets the shared state (reqIdAL, offsetAL,
 * sumOffsetData) and sends one request per chosen account, remembering each request id.
 * PublicVar_On1624RecvFinishing accepts only replies whose id is in reqIdAL, turns each P001624_2
 * into two offsetDetailData rows, adds to the totals and sets the grid's row count. The grid runs
 * in virtual mode, so dgvData_CellValueNeeded reads every cell from offsetAL by row index, or from
 * sumOffsetData for the last row. The reply handler is subscribed in Load and removed in
 * FormClosing.
 */
using System;
using System.Windows.Forms;
using Package;

namespace ZalnoDor.Query
{
    /// <summary>
    /// 平倉明細
    /// </summary>
    public partial class frmOffsetDetail : ixsaFen.LanverelQueryWin
    {
        /// <summary>
        /// One grid row. Each reply record yields two of these, built with ping 1 and ping 2, and
        /// one more instance serves as the totals row.
        /// </summary>
        class offsetDetailData
        {
            /// <summary>
            /// Pair number shared by both rows of a record; its parity picks the row background.
            /// </summary>
            public int Seqno = 0; //序號
            public string Company = "";
            public string Account = "";
            public string Trader = "";
            public string Exchange = "";
            public string ComView = "";
            public string Side = "";
            public string MatchDate = "";
            public string OrdNo = "";
            public string MatchNo = "";
            public int Qty = 0;
            public double TrdPrc = 0;
            public double Prtlos = 0;
            public double OrignFee = 0;
            public double Premium = 0;
            public double OsPrtlos = 0;
            /// <summary>
            /// Used only on the totals row, where it holds the sum of second-row quantities and is
            /// shown after Qty as "Qty/Qty2".
            /// </summary>
            public int Qty2 = 0;

            /// <summary>
            /// Totals-row constructor: only Account is set, as the row label; the sums are added
            /// later by the reply handler.
            /// </summary>
            public offsetDetailData()
            {
                Account = "合計";
            }

            /// <summary>
            /// With ping 1 this builds the first row of a pair, which also carries company,
            /// account, trader, exchange and the three money fields; any other ping builds the
            /// second row, where those stay at their defaults ("" and 0). Both rows pick their leg
            /// with the same time test, so the first row always shows the earlier leg and the
            /// second row the later one.
            /// </summary>
            public offsetDetailData(P001624_2 p0016242, int seqno, int ping)
            {
                try
                {
                    Seqno = seqno;
                    string side = p0016242.BS.ToString();
                    // The second leg's side is the opposite of BS: 'B' gives "S", and any other
                    // value gives "B".
                    string side2 = p0016242.BS == 'B' ? "S" : "B";
                    if (ping == 1)
                    {
                        Company = p0016242.BrokerId;
                        Account = p0016242.Account;
                        Trader = p0016242.Trader;
                        Exchange = p0016242.Exchange;
                        // A parse failure here jumps to the catch, so SetData is not called and
                        // the row keeps only the fields set so far.
                        Prtlos = double.Parse(p0016242.PRTLOS);
                        OrignFee = double.Parse(p0016242.ORIGNFEE);
                        OsPrtlos = double.Parse(p0016242.OSRTLOS);
                        // Leg 1 counts as earlier when TrdDT1 sorts before TrdDT2 by string
                        // comparison, or when the dates are equal and FirmOrd1 sorts before
                        // FirmOrd2; a full tie goes to leg 2. Example: equal dates with FirmOrd1
                        // "00012" and FirmOrd2 "00007" picks leg 2 for this row.
                        if (p0016242.TrdDT1.CompareTo(p0016242.TrdDT2) < 0 || (p0016242.TrdDT1 == p0016242.TrdDT2 && p0016242.FirmOrd1.CompareTo(p0016242.FirmOrd2) < 0))
                        {
                            SetData(p0016242, p0016242.ComID, side, p0016242.TrdDT1, p0016242.OrdNo1, p0016242.FirmOrd1, p0016242.Qty1, p0016242.TrdPrice1, p0016242.Premium1);
                        }
                        else
                        {
                            SetData(p0016242, p0016242.ComID2, side2, p0016242.TrdDT2, p0016242.OrdNo2, p0016242.FirmOrd2, p0016242.Qty2, p0016242.TrdPrice2, p0016242.Premium2);
                        }
                    }
                    else //代表平倉的商品
                    {
                        // Mirror of the test above, so this row gets the leg that the first row of
                        // the pair did not.
                        if (p0016242.TrdDT1.CompareTo(p0016242.TrdDT2) < 0 || (p0016242.TrdDT1 == p0016242.TrdDT2 && p0016242.FirmOrd1.CompareTo(p0016242.FirmOrd2) < 0))
                        {
                            SetData(p0016242, p0016242.ComID2, side2, p0016242.TrdDT2, p0016242.OrdNo2, p0016242.FirmOrd2, p0016242.Qty2, p0016242.TrdPrice2, p0016242.Premium2);
                        }
                        else
                        {
                            SetData(p0016242, p0016242.ComID, side, p0016242.TrdDT1, p0016242.OrdNo1, p0016242.FirmOrd1, p0016242.Qty1, p0016242.TrdPrice1, p0016242.Premium1);
                        }

                        // When both legs are the same product, the name set by SetData is blanked
                        // on the second row, so it appears only once per pair.
                        if (p0016242.ComID == p0016242.ComID2) //期貨反向平倉
                        {
                            ComView = "";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged; the caller still adds the partly filled row and
                    // its values to the totals.
                    PublicVar.FillDebugLog("offsetDetailData():" + ex.Message);
                }
            }

            /// <summary>
            /// Fills the leg-specific fields. They are assigned in order, so a parse failure keeps
            /// the earlier values and leaves the later ones at their defaults; for example, a bad
            /// qty leaves Qty, TrdPrc and Premium at 0 while ComView and the text fields are
            /// already set.
            /// </summary>
            private void SetData(P001624_2 p0016242, string comID, string side, string trdDT, string ordNo, string firmOrd, string qty, string trdPrc, string premium)
            {
                double strikePrice = 0;
                try
                {
                    // TryParse leaves 0 when the text does not parse, and the code goes on with
                    // that value.
                    double.TryParse(p0016242.StrikePrice, out strikePrice);
                    // For options outside TIMEX, the received strike is divided by the
                    // settlement-price factor for this exchange and product before the lookup;
                    // TIMEX strikes are used as received.
                    if (p0016242.Exchange != "TIMEX")
                    {
                        if (p0016242.CP == 'C' || p0016242.CP == 'P')
                        {
                            strikePrice = Convert.ToDouble(Convert.ToDecimal(strikePrice) / ixsaFen.Function.GetFactor(p0016242.Exchange, comID, ixsaFen.Function.FactorKind.SettlementPrice));
                        }
                    }
                    // The product name shown in the grid comes from this lookup by exchange,
                    // product id, ComYM, call/put flag and strike.
                    ixsaFen.CommodityBase cb = ixsaFen.CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, p0016242.Exchange, comID, p0016242.ComYM, p0016242.CP, strikePrice);
                    ComView = cb.ComNameDisplay;
                    Side = side;
                    MatchDate = trdDT;
                    OrdNo = ordNo;
                    MatchNo = firmOrd;
                    Qty = int.Parse(qty);
                    TrdPrc = double.Parse(trdPrc);
                    Premium = double.Parse(premium);
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog("offsetDetailData.SetData:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Request ids sent by the latest query; replies carrying any other id are ignored.
        /// </summary>
        private System.Collections.ArrayList reqIdAL = new System.Collections.ArrayList();
        /// <summary>
        /// Detail rows in display order, two per record; grid row i shows element i.
        /// </summary>
        private System.Collections.ArrayList offsetAL = new System.Collections.ArrayList();
        private string argAccount;
        private string argAreaCode;
        private string argMarket;
        /// <summary>
        /// Totals row, shown one row past the last detail row; each query creates a new one.
        /// </summary>
        offsetDetailData sumOffsetData;

        /// <summary>
        /// A null fullAccount means the form opens with no preset account; Load then restores the
        /// saved window setting instead.
        /// </summary>
        public frmOffsetDetail(string fullAccount, string areaCode, string market)
            : base()
        {
            InitializeComponent();

            ConfigFile = "OffsetDetail.xml";
            argAccount = fullAccount;
            argAreaCode = areaCode;
            argMarket = market;

            // Name used for exports, chosen by UI language.
            ExportName = ixsaFen.Variables.UI_Language == "en-US" ? "OI_Details" : "平倉明細";
            SettingFont = PublicVar.ps.OffsetDetailFont;
        }

        private void frmOffsetDetail_Load(object sender, EventArgs e)
        {
            try
            {
                // Virtual mode makes the grid ask dgvData_CellValueNeeded for each cell instead of
                // storing values itself.
                dgvData.VirtualMode = true;
                GlobalFunction.FillAccountToComboBoxAll(cboAccounts);
                // Subscribed here and removed in FormClosing; the handler runs for every 1624
                // reply but keeps only this form's requests.
                PublicVar.On1624RecvFinishing += new PublicVar.On1624RecvFinishingHandle(PublicVar_On1624RecvFinishing);
                dgvData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(dgvData_CellValueNeeded);

                splitContainer2.Panel2.Hide();
                splitContainer2.SplitterDistance = 500;

                GridInit();

                ReadColumnSetting();
                // With no preset, the saved account selection is restored, falling back to the
                // first account, and the market is set to "A".
                if (argAccount == null)
                {
                    if (!ReadWindowSetting())
                        SetAccounts(0);
                    SetMarket("A");
                }
                else
                {
                    // Preset from the caller; an area code of "O" selects the second entry of
                    // cboAreaCode, and any other value keeps the current selection.
                    SetAccounts(argAccount);
                    SetMarket(argMarket);
                    if (argAreaCode == "O")
                        cboAreaCode.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".frmOffsetDetail_Load:" + ex.Message);
            }
        }

        #region 表格
        /// <summary>
        /// Builds fifteen columns. Column names, not headers, are the keys used for widths, formats
        /// and in dgvData_CellValueNeeded, so both language branches must use the same names.
        /// </summary>
        private void GridInit()
        {
            try
            {
                dgvData.AutoGenerateColumns = false;
                dgvData.ReadOnly = true;
                dgvData.RowHeadersVisible = false;
                dgvData.ScrollBars = ScrollBars.Both;

                if (ixsaFen.Variables.UI_Language == "en-US")
                {
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Company", "Company", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "ActNo", "A/C", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Trader", "Trader", DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Exchange", "Exchange", DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "ComView", "Product", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "BS", "Side", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleCenter);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "MatchDate", "Date", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "OrdNo", "Order No.", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "MatchNo", "Filled No.", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Qty", "Lots", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "TrdPrc", "Filled Price", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Premium", "Premium", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Prtlos", "Realized P & L", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "OrignFee", "Brokerage", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "OsPrtlos", "Net P&L", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                }
                else
                {
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Company", "公司", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "ActNo", "帳號", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Trader", "交易員", DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Exchange", "交易所", DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "ComView", "商品名稱", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "BS", "買賣別", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleCenter);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "MatchDate", "成交日期", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "OrdNo", "委託書號", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "MatchNo", "成交序號", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleLeft);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Qty", "口數", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "TrdPrc", "成交價", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Premium", "權利金", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "Prtlos", "平倉損益", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "OrignFee", "手續費", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                    ixsaFen.QueryObjects.DataGridViewAddColumn(ref dgvData, "OsPrtlos", "淨損益", System.Drawing.Color.White, DataGridViewContentAlignment.MiddleRight);
                }

                dgvData.Columns["Company"].Width = 60;
                dgvData.Columns["ActNo"].Width = 60;
                dgvData.Columns["Trader"].Width = 60;
                dgvData.Columns["Exchange"].Width = 60;
                dgvData.Columns["ComView"].Width = 160;
                dgvData.Columns["BS"].Width = 60;
                dgvData.Columns["MatchDate"].Width = 70;
                dgvData.Columns["OrdNo"].Width = 60;
                dgvData.Columns["MatchNo"].Width = 70;
                dgvData.Columns["Qty"].Width = 60;
                dgvData.Columns["TrdPrc"].Width = 60;
                dgvData.Columns["Premium"].Width = 80;
                dgvData.Columns["Prtlos"].Width = 80;
                dgvData.Columns["OrignFee"].Width = 80;
                dgvData.Columns["OsPrtlos"].Width = 80;

                // Thousands separator and at most two decimals; for example 12345.678 shows as
                // 12,345.68 and 5 shows as 5.
                dgvData.Columns["Premium"].DefaultCellStyle.Format = "#,##0.##";
                dgvData.Columns["Prtlos"].DefaultCellStyle.Format = "#,##0.##";
                dgvData.Columns["OrignFee"].DefaultCellStyle.Format = "#,##0.##";
                dgvData.Columns["OsPrtlos"].DefaultCellStyle.Format = "#,##0.##";

                // With LoginType 'A' the Trader column is hidden, though its values are still
                // supplied.
                if (ixsaFen.Variables.LoginType == 'A')
                {
                    dgvData.Columns["Trader"].Visible = false;
                }

                // Sorting is turned off because cells are read by row index from offsetAL; the
                // pair order and the totals row at the end must stay fixed.
                for (int i = 0; i < dgvData.Columns.Count; i++)
                {
                    dgvData.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                dgvData.Font = PublicVar.ps.OffsetDetailFont;
                dgvData.AutoResizeRows();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".GridInit:" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Supplies each cell on demand. Rows below offsetAL.Count show detail data, and the row at
        /// offsetAL.Count is the totals row. With an empty offsetAL every request returns at once,
        /// so the totals row stays blank.
        /// </summary>
        private void dgvData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (offsetAL.Count == 0) return;

                offsetDetailData offsetData = null;
                if (e.RowIndex < offsetAL.Count)
                {
                    offsetData = (offsetDetailData)offsetAL[e.RowIndex];
                    // Both rows of a pair share Seqno, so they share a color, and colors alternate
                    // per pair: seqno 1 gets the plain color, seqno 2 the alternating one.
                    if (offsetData.Seqno % 2 == 0)
                    {
                        dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.GridCellBackColorAlternating;
                    }
                    else
                    {
                        dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = PublicVar.GridCellBackColor;
                    }
                }
                else if (e.RowIndex == offsetAL.Count)
                {
                    offsetData = sumOffsetData;
                    dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                }

                switch (dgvData.Columns[e.ColumnIndex].Name)
                {
                    case "Company":
                        e.Value = offsetData.Company;
                        break;
                    case "ActNo":
                        e.Value = offsetData.Account;
                        break;
                    case "Trader":
                        e.Value = offsetData.Trader;
                        break;
                    case "Exchange":
                        e.Value = offsetData.Exchange;
                        break;
                    case "ComView":
                        e.Value = offsetData.ComView;
                        break;
                    case "BS":
                        e.Value = offsetData.Side;
                        break;
                    case "MatchDate":
                        e.Value = offsetData.MatchDate;
                        break;
                    case "OrdNo":
                        e.Value = offsetData.OrdNo;
                        break;
                    case "MatchNo":
                        e.Value = offsetData.MatchNo;
                        break;
                    case "Qty":
                        // On the totals row, Qty shows the first-row and second-row sums, for
                        // example 5/5; detail rows show only their own count.
                        e.Value = e.RowIndex >= offsetAL.Count ? offsetData.Qty.ToString() + "/" + offsetData.Qty2.ToString() : offsetData.Qty.ToString();
                        break;
                    case "TrdPrc":
                        e.Value = offsetData.TrdPrc;
                        break;
                    case "Prtlos":
                        e.Value = offsetData.Prtlos;
                        break;
                    case "OrignFee":
                        e.Value = offsetData.OrignFee;
                        break;
                    case "Premium":
                        e.Value = offsetData.Premium;
                        break;
                    case "OsPrtlos":
                        e.Value = offsetData.OsPrtlos;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".dgvData_CellValueNeeded" + ex.Message);
            }
        }

        #region 事件註冊
        /// <summary>
        /// 01624：平倉明細
        /// </summary>
        /// <param name="package"></param>
        private void PublicVar_On1624RecvFinishing(PackageBase package)
        {
            // Invoke runs the body on the form's UI thread and waits for it, so offsetAL,
            // sumOffsetData and the grid are touched only there.
            Invoke(new MethodInvoker(
                delegate()
                {
                    try
                    {
                        P001624 p01624 = (P001624)package;
                        // Only replies to this form's current query get through. btnQuery_Click
                        // clears older ids, and sumOffsetData exists whenever reqIdAL is
                        // non-empty.
                        if (reqIdAL.Contains(p01624.RequestId))
                        {
                            int seqno;
                            offsetDetailData offsetData;
                            offsetDetailData offsetData2;
                            foreach (P001624_2 p0016242 in p01624.p001624_2)
                            {
                                // Market "F" drops options (CP 'C' or 'P'), and "O" keeps only
                                // options; any other value, such as "A", keeps all records.
                                if (Market == "F" && (p0016242.CP == 'C' || p0016242.CP == 'P')) continue;
                                if (Market == "O" && (p0016242.CP != 'C' && p0016242.CP != 'P')) continue;

                                // offsetAL always holds whole pairs, so Count/2 is the number of
                                // records so far; for example, with 4 rows present the next pair
                                // gets seqno 3.
                                seqno = offsetAL.Count / 2 + 1;
                                offsetData = new offsetDetailData(p0016242, seqno, 1);
                                offsetAL.Add(offsetData);
                                // Money totals come from the first row only, since the second row
                                // leaves them at 0; Qty sums first rows and Qty2 sums second rows.
                                sumOffsetData.Qty += offsetData.Qty;
                                sumOffsetData.Prtlos += offsetData.Prtlos;
                                sumOffsetData.OrignFee += offsetData.OrignFee;
                                sumOffsetData.Premium += offsetData.Premium;
                                sumOffsetData.OsPrtlos += offsetData.OsPrtlos;

                                offsetData2 = new offsetDetailData(p0016242, seqno, 2);
                                offsetAL.Add(offsetData2);
                                sumOffsetData.Qty2 += offsetData2.Qty;
                            }

                            // Setting RowCount to the row count plus one leaves room for the
                            // totals row; replies for several accounts append, so the count grows
                            // with each reply.
                            dgvData.Rows.Clear();
                            dgvData.RowCount = offsetAL.Count + 1;
                        }
                    }
                    catch (Exception ex)
                    {
                        PublicVar.FillDebugLog(Name + ".PublicVar_On1624RecvFinishing:" + ex.Message);
                    }
                }
                ));
        }
        #endregion

        /// <summary>
        /// Saves the font chosen through SettingFont into the settings and applies it, then resizes
        /// columns and rows to fit.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            PublicVar.ps.OffsetDetailFont = this.SettingFont;
            dgvData.Font = PublicVar.ps.OffsetDetailFont;
            dgvData.AutoResizeColumns();
            dgvData.AutoResizeRows();
        }

        /// <summary>
        /// 查詢
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset before sending, so rows and totals from the previous query are not mixed
                // with new replies.
                reqIdAL.Clear();
                offsetAL.Clear();
                dgvData.RowCount = 0;
                sumOffsetData = new offsetDetailData();
                string full = "**********";
                long reqId = 0;
                // With company "All", one request goes out per account in AccountList, each with
                // its own recorded id so every reply is accepted; otherwise a single request goes
                // out for the selected account.
                if (Accounts.Company == "All")
                {
                    foreach (ixsaFen.SmartAccount sa in PublicVar.AccountList.Values)
                    {
                        reqId = PublicVar.tct.tfcom.GetRequestId();
                        reqIdAL.Add(reqId);
                        PublicVar.tct.tfcom.RetriveCOVERDetail(AreaCode, sa.Company, sa.Account, sa.Trader, full, "", "", "", full, reqId);
                    }
                }
                else
                {
                    reqId = PublicVar.tct.tfcom.GetRequestId();
                    reqIdAL.Add(reqId);
                    PublicVar.tct.tfcom.RetriveCOVERDetail(AreaCode, Accounts.Company, Accounts.Account, Accounts.Trader, full, "", "", "", full, reqId);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".btnQuery_Click:" + ex.Message);
            }
        }

        private void frmOffsetDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Removing a new delegate for the same method and target detaches the one added in
                // Load; the event is static, so without this it would keep calling Invoke on a
                // closed form.
                PublicVar.On1624RecvFinishing -= new PublicVar.On1624RecvFinishingHandle(PublicVar_On1624RecvFinishing);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".frmOffsetDetail_FormClosing:" + ex.Message);
            }
        }
    }
}
