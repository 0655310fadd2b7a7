/*
 * Static helpers shared by the trading screens, with no instances and all state held in static
 * fields. They turn one-letter order codes into the Intelligence enums, pick tick sizes and
 * display decimals from price bands or contract names, and encode and decode month letters and
 * expiry years. They also build the DataTable layouts for orders, fills, shortcut keys and
 * settings, and convert fractional foreign prices into linear units for averages and profit or
 * loss. Grid layouts, window rectangles and user settings are written as XML under
 * Variables.pathExport or the startup path, and read back by the ReadConfig, ReadWinConfig and
 * SetDataGridViewConfig family. That round trip depends on the writers and readers agreeing on the
 * row names, column names and comma layouts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Smart;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Drawing;

namespace ixsaFen
{
    public class Function
    {
        public static Intelligence.QuoteCom _quotecom;
        /// <summary>
        /// Point size cap for grid column headers, used in SetDataGridViewConfig.
        /// </summary>
        public static int DGVHeaderSize = 10;
        public static bool ForeignSign = true;
        public static bool isFirstLoginID = true;
        public static bool isMark = false;
        public static DataTable dtProMap = new DataTable();
        /// <summary>
        /// Holds the spread rules loaded by ReadFspreadRule. It stays empty until that method
        /// succeeds, and GetSpreadRules reads its SpreadRule table. The set is shared by the whole
        /// process and is never cleared, so edits to the rules file after the first successful load
        /// are not seen until restart.
        /// </summary>
        private static DataSet dsProductSpreadRule = new DataSet();
        /// <summary>
        /// Filled by GetFactor the first time it finds the factor file, and never reloaded after
        /// that. Every later GetFactor call reads its FactorSetting table from memory. If the file
        /// loads but has no FactorSetting table, every call returns 1 without trying the file
        /// again.
        /// </summary>
        private static DataSet dsProductFactor = new DataSet();

        public enum FactorKind
        {
            StrikeFactor, PriceFactor, DisplayFactor, AccountsFactor, PriceTickUnderFive, PriceTickNormal,
            /// <summary>
            /// Aliases share a value with a primary member: LESS_THAN_5 is PriceTickUnderFive,
            /// MORE_THAN_5 is PriceTickNormal, ListPrice is PriceFactor, and both Price and
            /// SettlementPrice are AccountsFactor. A switch on this enum, as in GetFactor, cannot
            /// tell an alias from its primary member, so Price and SettlementPrice both read the
            /// StrikeFactor column.
            /// </summary>
            LESS_THAN_5 = PriceTickUnderFive, MORE_THAN_5 = PriceTickNormal, ListPrice = PriceFactor, Price = AccountsFactor, SettlementPrice = AccountsFactor
        }

        /// <summary>
        /// No is the same value as PriceSpread, so a stored "No" compares equal to PriceSpread.
        /// GetSpreadKind returns only the named kinds, which means its PriceSpread result cannot be
        /// told apart from No.
        /// </summary>
        public enum SpreadKind
        {
            PriceSpread, TimeSpread, Straddles, Strangles, Reversals, No = PriceSpread
        }

        /// <summary>
        /// 記錄接收Quote時程式是否正常運作的訊息
        /// </summary>
        /// <param name="logMsg">要記錄之訊息</param>
        public static void FillDebugLog(string logMsg)
        {
            // Logging never throws back to the caller. A missing writer drops the message.
            try
            {      
                if (Variables.debugWriter != null)
                {
                    // The writer is a delegate held in Variables and is called directly. It
                    // therefore runs on whichever thread raised the log entry, and it must cope
                    // with calls from quote handlers and UI code at the same time.
                    Variables.debugWriter(logMsg);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Message counterpart of FillDebugLog, writing to Variables.msgWriter instead of the debug
        /// writer. CommodityFunction uses it for the one-time notice about a commodity that has no
        /// basic information. Exceptions from the writer are swallowed the same way.
        /// </summary>
        public static void FillMsgLog(string logMsg)
        {
            try
            {
                if (Variables.msgWriter != null)
                {
                    Variables.msgWriter(logMsg);
                }
            }
            catch
            { }
        }
        public static bool GetMarketFlag(string market_flag, ref Intelligence.MARKET_FLAG MarketFlag)
        {
            // The value is trimmed first, so surrounding spaces do not hide the code. Only the
            // first character is used, and a null string throws.
            market_flag = market_flag.Trim();
            if (market_flag.Length > 0)
            {
                // Only the first character reaches the char overload, so "F" and "Forward" both
                // give MF_FORWARD. When the result is false, MarketFlag keeps whatever value the
                // caller passed in, so callers should start with their own default.
                return GetMarketFlag(Convert.ToChar(market_flag.Substring(0, 1)), ref MarketFlag);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The match is case-sensitive: lower-case 'f' or 'o' returns false and leaves MarketFlag
        /// untouched.
        /// </summary>
        public static bool GetMarketFlag(char market_flag, ref Intelligence.MARKET_FLAG MarketFlag)
        {
            switch (market_flag)
            {
                case 'F':
                    MarketFlag = Intelligence.MARKET_FLAG.MF_FORWARD;
                    return true;
                case 'O':
                    MarketFlag = Intelligence.MARKET_FLAG.MF_OPTION;
                    return true;
                default:
                    return false;
            }
        }

        public static bool GetSideFlag(string side_flag, ref Intelligence.SIDE_FLAG SideFlag)
        {
            side_flag = side_flag.Trim();
            // This uses the same trim and first-character rule as GetMarketFlag, written as one
            // expression. The && short-circuits, so an empty string never reaches Convert.ToChar,
            // and on false SideFlag is left as passed in. A null side_flag throws at Trim.
            return (side_flag.Length > 0 && GetSideFlag(Convert.ToChar(side_flag.Substring(0, 1)), ref SideFlag));
        }

        /// <summary>
        /// Only upper-case B and S are recognised. Any other character, including lower case or a
        /// blank, returns false and does not write SideFlag.
        /// </summary>
        public static bool GetSideFlag(char side_flag, ref Intelligence.SIDE_FLAG SideFlag)
        {
            switch (side_flag)
            {
                case 'B':
                    SideFlag = Intelligence.SIDE_FLAG.SF_BUY;
                    return true;
                case 'S':
                    SideFlag = Intelligence.SIDE_FLAG.SF_SELL;
                    return true;
                default:
                    return false;
            }
        }

        public static bool GetPriceFlag(string price_flag, ref Intelligence.PRICE_FLAG PriceFlag)
        {
            price_flag = price_flag.Trim();

            // Two-letter codes starting with S or M are matched whole. An unknown pair such as
            // "MX" returns false, and is not retried on its first letter.
            if (price_flag.Length == 2)
            {
                if (price_flag.StartsWith("S") || price_flag.StartsWith("M"))
                {
                    // The whole trimmed pair is compared, so the match is case-sensitive.
                    // Lower-case pairs such as "sl" fail the StartsWith test above and reach the
                    // char overload, which also rejects lower case, so they return false.
                    switch (price_flag)
                    {
                        case "ML":
                            PriceFlag = Intelligence.PRICE_FLAG.PF_M_LIMIT;
                            return true;
                        case "SL":
                            PriceFlag = Intelligence.PRICE_FLAG.PF_LIMIT;
                            return true;
                        case "SM":
                            PriceFlag = Intelligence.PRICE_FLAG.PF_MARKET;
                            return true;
                        case "MR":
                            PriceFlag = Intelligence.PRICE_FLAG.PF_RADICAL;
                            return true;
                        default:
                            return false;
                    }
                }
            }

            // Other lengths use only the first character, so "L1" maps to a limit order and
            // "Limit" does too.
            return (price_flag.Length > 0 && GetPriceFlag(Convert.ToChar(price_flag.Substring(0, 1)), ref PriceFlag));
        }
        public static bool GetPriceFlag(char price_flag, ref Intelligence.PRICE_FLAG PriceFlag)
        {
            switch (price_flag)
            {
                // The digit codes and letter codes are accepted side by side: 1 or M for market, 2
                // or L for limit.
                case '2':
                case 'L':
                    PriceFlag = Intelligence.PRICE_FLAG.PF_LIMIT;
                    return true;
                case '1':
                case 'M':
                    PriceFlag = Intelligence.PRICE_FLAG.PF_MARKET;
                    return true;
                // '3' and '4' have no single-letter alias. Their letter forms exist only as the
                // two-character codes ML and MR in the string overload, so a lone 'R' returns
                // false.
                case '3':
                    PriceFlag = Intelligence.PRICE_FLAG.PF_M_LIMIT;
                    return true;
                case '4':
                    PriceFlag = Intelligence.PRICE_FLAG.PF_RADICAL;
                    return true;
                default:
                    return false;
            }
        }
        public static bool GetTimeInForce(string time_in_force, ref Intelligence.TIME_IN_FORCE TimeInForce)
        {
            time_in_force = time_in_force.Trim();
            // Blank input returns false without changing TimeInForce, so callers keep their own
            // default in the ref variable. Longer text such as "ROD" or "IOC" is read by its first
            // letter only.
            return (time_in_force.Length > 0 && GetTimeInForce(Convert.ToChar(time_in_force.Substring(0, 1)), ref TimeInForce));
        }
        public static bool GetTimeInForce(char time_in_force, ref Intelligence.TIME_IN_FORCE TimeInForce)
        {
            switch (time_in_force)
            {
                // G and R both map to a rest-of-day order.
                case 'G':
                case 'R':
                    TimeInForce = Intelligence.TIME_IN_FORCE.TIF_ROD;
                    return true;
                case 'F':
                    TimeInForce = Intelligence.TIME_IN_FORCE.TIF_FOK;
                    return true;
                case 'I':
                    TimeInForce = Intelligence.TIME_IN_FORCE.TIF_IOC;
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// The char overload always returns true, so this returns false only for blank input. Any
        /// non-blank text, even an unknown code such as "X", returns true and sets PE_UNDEFINED.
        /// Callers that need to reject bad codes must check for PE_UNDEFINED instead of the return
        /// value.
        /// </summary>
        public static bool GetPositionEffect(string position_effect, ref Intelligence.POSITION_EFFECT PositionEffect)
        {
            position_effect = position_effect.Trim();
            // Whitespace-only or empty input returns false, and PositionEffect is left unchanged.
            return (position_effect.Length > 0 && GetPositionEffect(Convert.ToChar(position_effect.Substring(0, 1)), ref PositionEffect));
        }
        /// <summary>
        /// This always returns true. An unknown code yields PE_UNDEFINED rather than failing, so
        /// callers cannot detect a bad code from the return value.
        /// </summary>
        public static bool GetPositionEffect(char position_effect, ref Intelligence.POSITION_EFFECT PositionEffect)
        {
            // Each effect accepts three codes: a digit, a letter, and a yes/no/T letter. For
            // example, '0', 'O' and 'Y' open, '1', 'C' and 'N' close, and '2', 'D' and 'T' give a
            // day trade. Matching is case-sensitive, so 'o' falls to PE_UNDEFINED.
            switch (position_effect)
            {
                case '0':
                case 'O':
                case 'Y':
                    PositionEffect = Intelligence.POSITION_EFFECT.PE_OPEN;
                    break;
                case 'C':
                case '1':
                case 'N':
                    PositionEffect = Intelligence.POSITION_EFFECT.PE_CLOSE;
                    break;
                case 'D':
                case '2':
                case 'T':
                    PositionEffect = Intelligence.POSITION_EFFECT.PE_DAYTRADE;
                    break;
                default:
                    PositionEffect = Intelligence.POSITION_EFFECT.PE_UNDEFINED;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Writes the grid as plain comma-separated text, one header line and one line per row, to
        /// a file the user picks in a save dialog. skipColumn holds column Name values, not header
        /// texts. Hidden columns are left out in both the header and the rows, so the two stay
        /// aligned.
        /// </summary>
        public static void ExportToExcel(DataGridView dgvWorking, string filename, ArrayList skipColumn)
        {
            try
            {
                // An empty grid exports nothing and shows no dialog.
                if (dgvWorking.RowCount == 0)
                {
                    return;
                }
                // The modal save dialog must be shown from the UI thread that owns the grid.
                // filename is only a prefix, and the date and time are appended to it below.
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "CSV files (*.csv)|*.csv";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.Title = "匯出為csv檔";
                // "hhmmss" is a 12-hour clock, so morning and afternoon exports at the same clock
                // time get the same name.
                saveFileDialog.FileName = filename + DateTime.Today.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("hhmmss");

                // Cancelling the dialog writes nothing and leaves any existing file alone. Only OK
                // reaches the stream code.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Stream myStream;
                    StreamWriter sw;
                    string stlLine, stlTempLine;
                    int i, j, p;
                    string s1, s2;
                    int I;
                    // OpenFile creates the chosen file or truncates an existing one, so the old
                    // content is replaced by this export.
                    myStream = saveFileDialog.OpenFile();
                    // Encoding.Default writes in the system ANSI code page, so header text opens
                    // correctly only where that code page matches.
                    sw = new StreamWriter(myStream, System.Text.Encoding.Default);
                    stlLine = "";
                    stlTempLine = "";
                    try
                    {
                        for (i = 0; i < dgvWorking.ColumnCount; i++)
						{
							// The header skips the same columns as the rows (skipped names and
							// hidden columns), so the fields stay aligned.
							if (skipColumn.Contains(dgvWorking.Columns[i].Name) || dgvWorking.Columns[i].Visible == false)
							{
								continue;
							}
                            // A comma goes before every field except the first, so the header line
                            // has no leading or trailing separator.
                            if (stlLine != "")
                            {
                                stlLine = stlLine + ",";
                            }
                            
                            stlLine = stlLine + dgvWorking.Columns[i].HeaderText;
                        }
                        sw.WriteLine(stlLine);
                        for (j = 0; j < dgvWorking.Rows.Count; j++)
                        {
                            // The line starts as null rather than empty, which is how the first
                            // field avoids a leading comma. A row whose columns are all skipped or
                            // hidden stays null, and WriteLine(null) writes just a line break.
                            stlTempLine = null;
                            for (p = 0; p < dgvWorking.Columns.Count; p++)
                            {
                                if (!skipColumn.Contains(dgvWorking.Columns[p].Name))
                                {
                                    if (dgvWorking.Columns[p].Visible)
                                    {
                                        if (stlTempLine != null)
                                        {
                                            stlTempLine = stlTempLine + ",";
                                        }
                                        // A null cell still adds its comma above, so the row keeps
                                        // the same field count as the header even with gaps.
                                        if (dgvWorking.Rows[j].Cells[p].Value == null)
                                        {
                                            stlTempLine = stlTempLine + "";
                                        }
                                        else
                                        {
                                            // This is a case-sensitive substring test on the
                                            // column Name. Any column whose name contains "Time",
                                            // such as "MatchTime", gets the padding, while "time"
                                            // or "TIME" in a name does not.
                                            if (dgvWorking.Columns[p].Name.Contains("Time"))
                                            {
                                                // Time values are wrapped in spaces, so spreadsheet
                                                // programs keep them as text instead of reformatting
                                                // them.
                                                stlTempLine = stlTempLine + " " + dgvWorking.Rows[j].Cells[p].Value.ToString().Trim() + " ";
                                            }
                                            else
                                            {
                                                // s1 and s2 start as the same trimmed text, and s2
                                                // is what gets written. When the value holds no
                                                // comma past the first position, the loop below does
                                                // not run and s2 is written unchanged.
                                                s1 = dgvWorking.Rows[j].Cells[p].Value.ToString().Trim();
                                                s2 = dgvWorking.Rows[j].Cells[p].Value.ToString().Trim();
                                                // Commas are removed from values so they do not
                                                // split the CSV field. The test is > 0, so a comma
                                                // in the first position is kept.
                                                while (s1.IndexOf(',') > 0)
                                                {
                                                    // Each pass removes one comma and rescans. For
                                                    // "1,234,567" the loop runs twice and writes
                                                    // "1234567".
                                                    I = s1.IndexOf(',');
                                                    s2 = s1.Remove(I, 1);
                                                    s1 = s2;
                                                }
                                                stlTempLine = stlTempLine + s2;
                                            }
                                        }
                                    }
                                }
                            }
                            sw.WriteLine(stlTempLine);
                        }
                        sw.Close();
                        myStream.Close();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The finally block closes the writer again after the normal close. Any
                        // write error inside is swallowed without a log entry.
                        sw.Close();
                        myStream.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Only errors outside the inner write block reach this log, such as a null grid at
                // RowCount or a failure in the dialog or OpenFile.
                Function.FillDebugLog("ixsaFen.Function.ExportToExcel:" + e.Message);
            }
        }

        /// <summary>
        /// Sums one column over the rows that match filter, where filter uses DataTable expression
        /// syntax such as "BS='B'". An empty filter sums every row. Returns 0 when nothing matches
        /// or the expression fails.
        /// </summary>
        public static double SUMDataTable(DataTable DT, string ColumnName, string filter)
        {
            double iQty = 0;
            try
            {
                // The column name goes straight into the expression, so a name with spaces or
                // symbols makes Compute throw, and 0 is returned.
                string tmp = "Sum(" + ColumnName + ")";
                object sumObject;
                // Compute evaluates the aggregate over the current rows only, so rows marked
                // deleted are not counted.
                sumObject = DT.Compute(tmp, filter);
                // No matching rows give DBNull, and the result stays 0.
                if (sumObject != null && sumObject != DBNull.Value)
                {
                    // The aggregate comes back typed like the column, for example Int32 or
                    // Decimal, so it is converted to double for a single return type.
                    iQty = Convert.ToDouble(sumObject);
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SUMDataTable:" + e.Message);
            }
            return iQty;
        }
        /// <summary>
        /// Defines the single-row Userinfo table that SaveConfig fills. Column names become the XML
        /// element names in Userinfo.xml, so renaming one changes the file layout that any reader
        /// of that file expects.
        /// </summary>
        public static DataTable UserConfigTable()
        {
            DataTable dtconfig = new DataTable();
            dtconfig.Columns.Add("AppID", Type.GetType("System.String"));
            dtconfig.Columns.Add("LoginUser", Type.GetType("System.String"));
            dtconfig.Columns.Add("StartDate", Type.GetType("System.String"));
            dtconfig.Columns.Add("CliOrderNo", Type.GetType("System.String"));
            dtconfig.Columns.Add("VerInfo", Type.GetType("System.String"));
            dtconfig.Columns.Add("TabIndex", Type.GetType("System.String"));
            // Int32 columns convert text on assignment, which is why SaveConfig can put the string
            // "10" into QuoteInterval. Text that does not parse as a number would throw there.
            dtconfig.Columns.Add("QuoteInterval", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("LanverelBoxRowHeight", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("LanverelBoxFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("LanverelBoxFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("LanverelBoxFontNameStyle", Type.GetType("System.String"));
            dtconfig.Columns.Add("TestMode", Type.GetType("System.String"));
            // Colour columns are Int32 because they hold the signed ARGB values from Color.ToArgb.
            // SetLanverelBoxColColor turns them back with Color.FromArgb.
            dtconfig.Columns.Add("MITDelBQtyForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("MITBQtyForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("BuyQtyForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("BidQtyForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("PriceListForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("AskQtyForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("SellQtyForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("MITSQtyForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("MITDelSQtyForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("QuoteForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("AvgPriceForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("DayHighPriceForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("DayLowPriceForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("YesterDayPriceForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("OneMinHighForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("OneMinLowForeColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("MITDelBQtyBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("MITBQtyBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("BuyQtyBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("BidQtyBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("PriceListBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("AskQtyBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("SellQtyBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("MITSQtyBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("MITDelSQtyBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("QuoteBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("AvgPriceBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("DayHighPriceBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("DayLowPriceBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("YesterDayPriceBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("OneMinHighBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("OneMinLowBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("AvgBuyBackColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("AvgSellBackColor", Type.GetType("System.Int32"));
            // Alignment columns hold enum member names as text, such as "MiddleLeft".
            // SetLanverelBoxAlignment compares that text exactly.
            dtconfig.Columns.Add("MITDelBQtyAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("MITBQtyAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("BuyQtyAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("BidQtyAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("PriceListAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("AskQtyAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("SellQtyAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("MITDelSQtyAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("MITSQtyAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("QuoteAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("AvgPriceAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("DayHighPriceAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("DayLowPriceAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("OneMinHighAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("OneMinLowAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("AvgBuyAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("AvgSellAlign", Type.GetType("System.String"));
            dtconfig.Columns.Add("LastCommodityKind", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("LastCommodityName", Type.GetType("System.String"));
            dtconfig.Columns.Add("LastfrmTradeListSelectedColumn", Type.GetType("System.String"));
            dtconfig.Columns.Add("LastfrmTradeMatchSelectedColumn", Type.GetType("System.String"));
            dtconfig.Columns.Add("LanverelListFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("LanverelListFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("LanverelListFontNameStyle", Type.GetType("System.String"));
            dtconfig.Columns.Add("LanverelMatchFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("LanverelMatchFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("LanverelMatchFontNameStyle", Type.GetType("System.String"));
            dtconfig.Columns.Add("OISummaryFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("OISummaryFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("OISummaryFontNameStyle", Type.GetType("System.String"));
            dtconfig.Columns.Add("OIFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("OIFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("OIFontNameStyle", Type.GetType("System.String"));
            // This column already exists as Int32, so SaveConfig(ref, int) writes into it as a
            // number instead of adding a string column.
            dtconfig.Columns.Add("TradeBoxGridColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("OrderSummaryFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("OrderSummaryFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("OrderSummaryFontNameStyle", Type.GetType("System.String"));
            dtconfig.Columns.Add("OffsetDetailFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("OffsetDetailFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("OffsetDetailFontNameStyle", Type.GetType("System.String"));

            // Each trade-box label has a text font and a value font. Each font is stored as four
            // columns: size, name, style and colour.
            dtconfig.Columns.Add("TradeBoxAvgPriceTextFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("TradeBoxAvgPriceTextFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxAvgPriceTextFontStyle", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxAvgPriceTextFontColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("TradeBoxAvgPriceValueFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("TradeBoxAvgPriceValueFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxAvgPriceValueFontStyle", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxAvgPriceValueFontColor", Type.GetType("System.Int32"));

            dtconfig.Columns.Add("TradeBoxRealTimeTextFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("TradeBoxRealTimeTextFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxRealTimeTextFontStyle", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxRealTimeTextFontColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("TradeBoxRealTimeValueFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("TradeBoxRealTimeValueFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxRealTimeValueFontStyle", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxRealTimeValueFontColor", Type.GetType("System.Int32"));

            dtconfig.Columns.Add("TradeBoxTotalPLTextFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("TradeBoxTotalPLTextFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxTotalPLTextFontStyle", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxTotalPLTextFontColor", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("TradeBoxTotalPLValueFontSize", Type.GetType("System.Int32"));
            dtconfig.Columns.Add("TradeBoxTotalPLValueFontName", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxTotalPLValueFontStyle", Type.GetType("System.String"));
            dtconfig.Columns.Add("TradeBoxTotalPLValueFontColor", Type.GetType("System.Int32"));
            // The table name becomes the element name wrapped around each row in Userinfo.xml.
            dtconfig.TableName = "Userinfo";
            // Column lookups in this table are case-sensitive.
            dtconfig.CaseSensitive = true;
            return dtconfig;
        }
        /// <summary>
        /// Builds a fresh one-row table from the current PersonalSetting and writes it over
        /// Userinfo.xml. Nothing is merged with an existing file, so any setting not copied here is
        /// gone after the save.
        /// </summary>
        public static void SaveConfig(string StartUpPath,PersonalSetting ps)
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = UserConfigTable();
                ds.Tables.Add(dt);
                DataRow dr = null;
                dr = dt.NewRow();
                // The row is added to the table before its fields are set, and values are then
                // assigned in place. Columns that the SaveConfig(ref, ...) helpers add later get
                // their values on this same row.
                dt.Rows.Add(dr);
                // AppID, CliOrderNo, TabIndex and VerInfo are written empty on every save,
                // whatever the file held before.
                dr["AppID"] = "";
                dr["CliOrderNo"] = "";

                dr["LoginUser"] = ps.LoginUser;
                // QuoteInterval is always saved as 10 rather than taken from ps.
                dr["QuoteInterval"] = "10";
                // In a custom format string, "/" is replaced by the current culture's date
                // separator, so the stored text follows the machine's culture.
                dr["StartDate"] = DateTime.Today.ToString("yyyy/MM/dd");
                dr["TabIndex"] = "";
                dr["VerInfo"] = "";

                dr["LanverelBoxRowHeight"] = ps.LanverelBoxRowHeight;
                // Font sizes are stored as whole points, so a size such as 9.75 is saved as 10.
                dr["LanverelBoxFontSize"] = Convert.ToInt32(ps.TradeBoxfont.Size);
                dr["LanverelBoxFontName"] = ps.TradeBoxfont.Name;
                // The style is saved upper-case, which is the form that GetFont matches.
                dr["LanverelBoxFontNameStyle"] = ps.TradeBoxfont.Style.ToString().ToUpper();

                dr["LastCommodityKind"] = ps.LastCommodityKind.ToString();
                dr["LastCommodityName"] = ps.LastCommodityName;
                // Keys missing from UserConfigTable are added as string columns on the fly, so the
                // XML can carry extra settings.
                Function.SaveConfig(ref dt, ref dr, "MatchBQtyForeColor", ps.MatchBQtyForeColor.ToArgb());
                // From here the ARGB ints go through SaveConfig(ref, int). Keys that
                // UserConfigTable already defines land in its Int32 columns, while
                // MatchBQtyForeColor, just above, was added as a string column because the table
                // lacks it.
                Function.SaveConfig(ref dt, ref dr, "MITDelBQtyForeColor", ps.MITDelBQtyForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "MITBQtyForeColor", ps.MITBQtyForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "BuyQtyForeColor", ps.BuyQtyForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "BidQtyForeColor", ps.BidQtyForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "PriceListForeColor", ps.PriceListForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "AskQtyForeColor", ps.AskQtyForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "SellQtyForeColor", ps.SellQtyForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "MITDelSQtyForeColor", ps.MITDelSQtyForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "MITSQtyForeColor", ps.MITSQtyForeColor.ToArgb());
                // MatchSQtyForeColor is also absent from UserConfigTable and is added here as a
                // string column. The same applies to the MatchBQty and MatchSQty back colours and
                // alignments below.
                Function.SaveConfig(ref dt, ref dr, "MatchSQtyForeColor", ps.MatchSQtyForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "QuoteForeColor", ps.QuoteForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "DayHighPriceForeColor", ps.DayHighPriceForeColor.ToArgb());                
                Function.SaveConfig(ref dt, ref dr, "DayLowPriceForeColor", ps.DayLowPriceForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "YesterDayPriceForeColor", ps.YesterDayPriceForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "OneMinHighForeColor", ps.OneMinHighForeColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "OneMinLowForeColor", ps.OneMinLowForeColor.ToArgb());

                Function.SaveConfig(ref dt, ref dr, "MatchBQtyBackColor", ps.MatchBQtyBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "MITDelBQtyBackColor", ps.MITDelBQtyBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "MITBQtyBackColor", ps.MITBQtyBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "BuyQtyBackColor", ps.BuyQtyBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "BidQtyBackColor", ps.BidQtyBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "PriceListBackColor", ps.PriceListBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "AskQtyBackColor", ps.AskQtyBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "SellQtyBackColor", ps.SellQtyBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "MITDelSQtyBackColor", ps.MITDelSQtyBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "MITSQtyBackColor", ps.MITSQtyBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "MatchSQtyBackColor", ps.MatchSQtyBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "QuoteBackColor", ps.QuoteBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "DayHighPriceBackColor", ps.DayHighPriceBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "DayLowPriceBackColor", ps.DayLowPriceBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "YesterDayPriceBackColor", ps.YesterDayPriceBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "OneMinHighBackColor", ps.OneMinHighBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "OneMinLowBackColor", ps.OneMinLowBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "AvgBuyBackColor", ps.AvgBuyBackColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "AvgSellBackColor", ps.AvgSellBackColor.ToArgb());

                // Alignments are saved as enum member names through ToString, the text that
                // SetLanverelBoxAlignment compares against. Keys missing from UserConfigTable are
                // added as text columns.
                Function.SaveConfig(ref dt, ref dr, "MatchBQtyAlign", ps.MatchBQtyAligh.ToString());
                Function.SaveConfig(ref dt, ref dr, "MITDelBQtyAlign", ps.MITDelBQtyAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "MITBQtyAlign", ps.MITBQtyAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "BuyQtyAlign", ps.BuyQtyAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "BidQtyAlign", ps.BidQtyAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "PriceListAlign", ps.PriceListAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "AskQtyAlign", ps.AskQtyAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "SellQtyAlign", ps.SellQtyAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "MITDelSQtyAlign", ps.MITDelSQtyAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "MITSQtyAlign", ps.MITSQtyAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "MatchSQtyAlign", ps.MatchSQtyAligh.ToString());
                Function.SaveConfig(ref dt, ref dr, "QuoteAlign", ps.QuoteAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "DayHighPriceAlign", ps.DayHighPriceAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "DayLowPriceAlign", ps.DayLowPriceAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "AvgBuyAlign", ps.AvgBuyAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "AvgSellAlign", ps.AvgSellAlign.ToString());
                // YesterDayPriceAlign has no column in UserConfigTable, so this call adds one as
                // text.
                Function.SaveConfig(ref dt, ref dr, "YesterDayPriceAlign", ps.YesterDayPriceAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "OneMinHighAlign", ps.OneMinHighAlign.ToString());
                Function.SaveConfig(ref dt, ref dr, "OneMinLowAlign", ps.OneMinLowAlign.ToString());

                // Each grid font is saved as three columns: whole-point size, family name, and
                // style text upper-cased to match GetFont.
                dr["LanverelListFontSize"] = Convert.ToInt32(ps.TradeListFont.Size);
                dr["LanverelListFontName"] = ps.TradeListFont.Name;
                dr["LanverelListFontNameStyle"] = ps.TradeListFont.Style.ToString().ToUpper();

                dr["LanverelMatchFontSize"] = Convert.ToInt32(ps.TradeMatchFont.Size);
                dr["LanverelMatchFontName"] = ps.TradeMatchFont.Name;
                dr["LanverelMatchFontNameStyle"] = ps.TradeMatchFont.Style.ToString().ToUpper();


                dr["OISummaryFontSize"] = Convert.ToInt32(ps.OISummaryFont.Size);
                dr["OISummaryFontName"] = ps.OISummaryFont.Name;
                dr["OISummaryFontNameStyle"] = ps.OISummaryFont.Style.ToString().ToUpper();

                dr["OIFontSize"] = Convert.ToInt32(ps.OIFont.Size);
                dr["OIFontName"] = ps.OIFont.Name;
                dr["OIFontNameStyle"] = ps.OIFont.Style.ToString().ToUpper();

                dr["OrderSummaryFontSize"] = Convert.ToInt32(ps.OrderSummaryFont.Size);
                dr["OrderSummaryFontName"] = ps.OrderSummaryFont.Name;
                dr["OrderSummaryFontNameStyle"] = ps.OrderSummaryFont.Style.ToString().ToUpper();

                dr["OffsetDetailFontSize"] = Convert.ToInt32(ps.OffsetDetailFont.Size);
                dr["OffsetDetailFontName"] = ps.OffsetDetailFont.Name;
                dr["OffsetDetailFontNameStyle"] = ps.OffsetDetailFont.Style.ToString().ToUpper();

                // Each label colour goes through SaveConfig(ref, int) into its existing Int32
                // column, so no new column is added.
                dr["TradeBoxAvgPriceTextFontSize"] = Convert.ToInt32(ps.TradeBoxAvgPriceTextFont.Size);
                dr["TradeBoxAvgPriceTextFontName"] = ps.TradeBoxAvgPriceTextFont.Name;
                dr["TradeBoxAvgPriceTextFontStyle"] = ps.TradeBoxAvgPriceTextFont.Style.ToString().ToUpper();
                Function.SaveConfig(ref dt, ref dr, "TradeBoxAvgPriceTextFontColor", ps.TradeBoxAvgPriceTextColor.ToArgb());

                dr["TradeBoxAvgPriceValueFontSize"] = Convert.ToInt32(ps.TradeBoxAvgPriceValueFont.Size);
                dr["TradeBoxAvgPriceValueFontName"] = ps.TradeBoxAvgPriceValueFont.Name;
                dr["TradeBoxAvgPriceValueFontStyle"] = ps.TradeBoxAvgPriceValueFont.Style.ToString().ToUpper();
                Function.SaveConfig(ref dt, ref dr, "TradeBoxAvgPriceValueFontColor", ps.TradeBoxAvgPriceValueColor.ToArgb());

                dr["TradeBoxRealTimeTextFontSize"] = Convert.ToInt32(ps.TradeBoxRealTimeTextFont.Size);
                dr["TradeBoxRealTimeTextFontName"] = ps.TradeBoxRealTimeTextFont.Name;
                dr["TradeBoxRealTimeTextFontStyle"] = ps.TradeBoxRealTimeTextFont.Style.ToString().ToUpper();
                Function.SaveConfig(ref dt, ref dr, "TradeBoxRealTimeTextFontColor", ps.TradeBoxRealTimeTextColor.ToArgb());

                dr["TradeBoxRealTimeValueFontSize"] = Convert.ToInt32(ps.TradeBoxRealTimeValueFont.Size);
                dr["TradeBoxRealTimeValueFontName"] = ps.TradeBoxRealTimeValueFont.Name;
                dr["TradeBoxRealTimeValueFontStyle"] = ps.TradeBoxRealTimeValueFont.Style.ToString().ToUpper();
                Function.SaveConfig(ref dt, ref dr, "TradeBoxRealTimeValueFontColor", ps.TradeBoxRealTimeValueColor.ToArgb());

                dr["TradeBoxTotalPLTextFontSize"] = Convert.ToInt32(ps.TradeBoxTotalPLTextFont.Size);
                dr["TradeBoxTotalPLTextFontName"] = ps.TradeBoxTotalPLTextFont.Name;
                dr["TradeBoxTotalPLTextFontStyle"] = ps.TradeBoxTotalPLTextFont.Style.ToString().ToUpper();
                Function.SaveConfig(ref dt, ref dr, "TradeBoxTotalPLTextFontColor", ps.TradeBoxTotalPLTextColor.ToArgb());

                dr["TradeBoxTotalPLValueFontSize"] = Convert.ToInt32(ps.TradeBoxTotalPLValueFont.Size);
                dr["TradeBoxTotalPLValueFontName"] = ps.TradeBoxTotalPLValueFont.Name;
                dr["TradeBoxTotalPLValueFontStyle"] = ps.TradeBoxTotalPLValueFont.Style.ToString().ToUpper();
                Function.SaveConfig(ref dt, ref dr, "TradeBoxTotalPLValueFontColor", ps.TradeBoxTotalPLValueColor.ToArgb());
                Function.SaveConfig(ref dt, ref dr, "TradeBoxGridColor", ps.TradeBoxGridColor.ToArgb());

                // The file is written under the given startup path, unlike the grid files, which
                // go to Variables.pathExport.
                ds.WriteXml(StartUpPath + @"\Userinfo.xml");
            }
            catch (Exception ex)
            {
                // Every step comes before WriteXml, so a failure anywhere above, such as a null
                // font in ps, leaves any existing Userinfo.xml untouched.
                Function.FillDebugLog("ixsaFen.Function.SaveConfig:" + ex.Message);
            }
        }
        /// <summary>
        /// Adds colname as a text column if it is missing, then sets it on dr. Rows already in dt
        /// get DBNull in a column added this way, and only dr receives the value.
        /// </summary>
        public static void SaveConfig(ref DataTable dt, ref DataRow dr, string colname, string value)
        {
            try
            {
                if (!dt.Columns.Contains(colname))
                {
                    dt.Columns.Add(colname, Type.GetType("System.String"));
                }
                dr[colname] = value;
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("ixsaFen.Function.SaveConfig(" + colname + "):" + ex.Message);
            }

        }

        /// <summary>
        /// A new column added for an int value is typed string. The int is stored as its text form.
        /// </summary>
        public static void SaveConfig(ref DataTable dt, ref DataRow dr, string colname, int value)
        {
            try
            {
                // When the column already exists, as for most colour keys of UserConfigTable, it
                // keeps its type. The int is then stored as a number, not text.
                if (!dt.Columns.Contains(colname))
                {
                    dt.Columns.Add(colname, Type.GetType("System.String"));
                }
                dr[colname] = value;
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("ixsaFen.Function.SaveConfig(" + colname + "):" + ex.Message);
            }

        }
        /// <summary>
        /// Reads one saved alignment from a Userinfo row. A DBNull value reads as empty text and
        /// gives MiddleCenter. A null row throws inside the try, is logged, and also gives
        /// MiddleCenter.
        /// </summary>
        public static DataGridViewContentAlignment SetLanverelBoxAlignment(DataTable dt, DataRow dr, string ColName)
        {
            try
            {
                if (dt.Columns.Contains(ColName))
                {
                    // Missing columns, and any value other than MiddleLeft or MiddleRight, give
                    // MiddleCenter.
                    string values = dr[ColName].ToString();
                    if (dt.Columns.Contains(ColName))
                    {
                        values = dr[ColName].ToString();
                    }
                    if (values == "MiddleLeft")
                    {
                        return DataGridViewContentAlignment.MiddleLeft;
                    }
                    else if (values == "MiddleRight")
                    {
                        return DataGridViewContentAlignment.MiddleRight;
                    }
                    else
                    {
                        return DataGridViewContentAlignment.MiddleCenter;
                    }
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SetLanverelBoxAlignment(" + ColName + "):" + e.Message);
            }
            return DataGridViewContentAlignment.MiddleCenter;
        }
        public static Color SetLanverelBoxColColor(DataTable dt, DataRow dr, string ColName, Color DefaultColor)
        {
            Color sc = DefaultColor;
            try
            {
                if (dt.Columns.Contains(ColName))
                {
                    int rgb;
                    // Colours are stored as signed ARGB ints from ToArgb. Text that does not parse
                    // keeps the default.
                    if (int.TryParse(dr[ColName].ToString(), out rgb))
                    {
                        // FromArgb(int) takes all four channels from the packed value, so the
                        // alpha saved by ToArgb comes back too. For example, -1 gives opaque
                        // white.
                        sc = Color.FromArgb(rgb);
                    }
                    else
                    {
                        sc = DefaultColor;
                    }
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SetLanverelBoxColColor(" + ColName + "):" + e.Message);
                sc = DefaultColor;
            }
            return sc;
        }
        /// <summary>
        /// Each band includes its lower bound. For example, 10 gets 0.05 and 50 gets 0.1. Negative
        /// prices fall into the first band.
        /// </summary>
        public static double GetStkFutQuoteGap(double Price)
        {
            double p = 0.01;
            // Bands are tested from low to high with both bounds, so each real price lands in
            // exactly one branch. NaN fails every test and keeps the initial 0.01.
            if (Price < 10)
            {
                p = 0.01;
            }
            else if (Price >= 10 && Price < 50)
            {
                p = 0.05;
            }
            else if (Price >= 50 && Price < 100)
            {
                p = 0.1;
            }
            else if (Price >= 100 && Price < 500)
            {
                p = 0.5;
            }
            else if (Price >= 500 && Price < 1000)
            {
                p = 1;
            }
            else if (Price >= 1000)
            {
                p = 5;
            }
            return p;
        }
        /// <summary>
        /// This uses the same bands as GetStkFutQuoteGap(double), with decimals of 2, 2, 1, 1, 0
        /// and 0.
        /// </summary>
        public static double GetStkFutQuoteGap(double Price, ref int QuoteDot)
        {
            double p = 0.01;
            // QuoteDot is written only inside a branch. For NaN, no branch runs, so the caller's
            // value is left as passed in.
            if (Price < 10)
            {
                p = 0.01;
                QuoteDot = 2;
            }
            else if (Price >= 10 && Price < 50)
            {
                p = 0.05;
                QuoteDot = 2;
            }
            else if (Price >= 50 && Price < 100)
            {
                p = 0.1;
                QuoteDot = 1;
            }
            else if (Price >= 100 && Price < 500)
            {
                p = 0.5;
                QuoteDot = 1;
            }
            else if (Price >= 500 && Price < 1000)
            {
                p = 1;
                QuoteDot = 0;
            }
            else if (Price >= 1000)
            {
                p = 5;
                QuoteDot = 0;
            }
            return p;
        }

        /// <summary>
        /// The tick is 0.01 below 50 and 0.05 from 50 up.
        /// </summary>
        public static double GetETFFutQuoteGap(double Price)
        {
            double p = 0.01;
            // A price of exactly 50 already takes 0.05.
            if (Price >= 50)
            {
                p = 0.05;
            }
            return p;
        }

        public static double GetETFFutQuoteGap(double Price,ref int QuoteDot)
        {
            // Two decimals are shown for both ticks.
            QuoteDot = 2;
            double p = 0.01;
            if (Price >= 50)
            {
                p = 0.05;
            }
            return p;
        }

        /// <summary>
        /// ETF options use the stock option bands.
        /// </summary>
        public static double GetETFOptQuoteGap(double Price)
        {
            return Function.GetStkOptQuoteGap(Price);
        }

        /// <summary>
        /// This is identical to GetStkOptQuoteGap(double, ref int), written out separately.
        /// </summary>
        public static double GetETFOptQuoteGap(double Price, ref int QuoteDot)
        {
            double p = 0.01;
            // The band edges here match GetStkOptQuoteGap(double, ref int), but this copy does not
            // call it, so any change to the bands must be made in both places.
            if (Price < 5)
            {
                p = 0.01;
                QuoteDot = 2;
            }
            else if (Price >= 5 && Price < 15)
            {
                p = 0.05;
                QuoteDot = 2;
            }
            else if (Price >= 15 && Price < 50)
            {
                p = 0.1;
                QuoteDot = 1;
            }
            else if (Price >= 50 && Price < 150)
            {
                p = 0.5;
                QuoteDot = 1;
            }
            else if (Price >= 150 && Price < 1000)
            {
                p = 1;
                QuoteDot = 0;
            }
            else if (Price >= 1000)
            {
                p = 5;
                QuoteDot = 0;
            }
            return p;
        }

        /// <summary>
        /// The band edges are at 5, 15, 50, 150 and 1000, and each band includes its lower bound.
        /// </summary>
        public static double GetStkOptQuoteGap(double Price)
        {
            double p = 0.01;
            // For example, 4.99 gets 0.01, 14.99 gets 0.05, 15 gets 0.1 and 150 gets 1.
            if (Price < 5)
            {
                p = 0.01;
            }
            else if (Price >= 5 && Price < 15)
            {
                p = 0.05;
            }
            else if (Price >= 15 && Price < 50)
            {
                p = 0.1;
            }
            else if (Price >= 50 && Price < 150)
            {
                p = 0.5;
            }
            else if (Price >= 150 && Price < 1000)
            {
                p = 1;
            }
            else if (Price >= 1000)
            {
                p = 5;
            }
            return p;
        }

        public static double GetStkOptQuoteGap(double Price, ref int QuoteDot)
        {
            // The decimal count drops as the tick widens: two decimals for 0.01 and 0.05, one for
            // 0.1 and 0.5, and none for 1 and 5.
            double p = 0.01;
            if (Price < 5)
            {
                p = 0.01;
                QuoteDot = 2;
            }
            else if (Price >= 5 && Price < 15)
            {
                p = 0.05;
                QuoteDot = 2;
            }
            else if (Price >= 15 && Price < 50)
            {
                p = 0.1;
                QuoteDot = 1;
            }
            else if (Price >= 50 && Price < 150)
            {
                p = 0.5;
                QuoteDot = 1;
            }
            else if (Price >= 150 && Price < 1000)
            {
                p = 1;
                QuoteDot = 0;
            }
            else if (Price >= 1000)
            {
                p = 5;
                QuoteDot = 0;
            }
            return p;
        }

        /// <summary>
        /// Listed contracts use fixed ticks. Any other name returns the supplied Tick unchanged.
        /// The name match ignores case.
        /// </summary>
        public static double GetFutQuoteGap(string ComName, double Tick)
        {
            double p = (double)0.005;
            // ToUpper on a null ComName throws, and with no catch in this method the exception
            // reaches the caller.
            switch (ComName.ToUpper())
            {
                // Most contracts appear under two codes, a short one and one with an FI prefix,
                // and both codes carry the same tick.
                case "TXF":
                    p = 1;
                    break;
                case "FITX":
                    p = 1;
                    break;
                case "EXF":
                    p = 0.05;
                    break;
                case "FITE":
                    p = 0.05;
                    break;
                case "FXF":
                    p = 0.2;
                    break;
                case "FITF":
                    p = 0.2;
                    break;
                case "MTX":
                    p = 1;
                    break;
                case "MXF":
                    p = 1;
                    break;
                case "FIMTX":
                    p = 1;
                    break;
                case "T5F":
                    p = 1;
                    break;
                case "FIT5":
                    p = 1;
                    break;
                case "GBF":
                    p = 0.005;
                    break;
                case "FIGB":
                    p = 0.005;
                    break;
                case "CPF":
                    p = 0.005;
                    break;
                case "FICP":
                    p = 0.005;
                    break;
                case "MSF":
                    p = 0.1;
                    break;
                case "FIMS":
                    p = 0.1;
                    break;
                case "GDF":
                    p = 0.1;
                    break;
                case "FIGD":
                    p = 0.1;
                    break;
                case "XIF":
                    p = 1;
                    break;
                case "GTF":
                    p = 0.05;
                    break;
                case "TGF":
                    p = 0.5;
                    break;
                // Unlisted names return the caller's Tick unchanged, with no check, so a Tick of 0
                // is returned as 0.
                default:
                    p = Tick;
                    break;
            }
            return p;
        }
        /// <summary>
        /// QuoteDot is the number of decimals shown for prices of this contract, and it is always
        /// assigned. The listed values must stay in step with the ticks in GetFutQuoteGap(string,
        /// double).
        /// </summary>
        public static double GetFutQuoteGap(string ComName, double Tick, ref int QuoteDot)
        {
            double p = (double)0.005;
            switch (ComName.ToUpper())
            {
                case "TXF":
                    p = 1;
                    QuoteDot = 0;
                    break;
                case "FITX":
                    p = 1;
                    QuoteDot = 0;
                    break;
                case "EXF":
                    p = 0.05;
                    QuoteDot = 2;
                    break;
                case "FITE":
                    p = 0.05;
                    QuoteDot = 2;
                    break;
                case "FXF":
                    p = 0.2;
                    QuoteDot = 1;
                    break;
                case "FITF":
                    p = 0.2;
                    QuoteDot = 1;
                    break;
                case "MTX":
                    p = 1;
                    QuoteDot = 0;
                    break;
                case "MXF":
                    p = 1;
                    QuoteDot = 0;
                    break;
                case "FIMTX":
                    p = 1;
                    QuoteDot = 0;
                    break;
                case "T5F":
                    p = 1;
                    QuoteDot = 0;
                    break;
                case "FIT5":
                    p = 1;
                    QuoteDot = 0;
                    break;
                case "GBF":
                    p = 0.005;
                    // A 0.005 tick needs three decimals to show its last digit, as in 100.005.
                    QuoteDot = 3;
                    break;
                case "FIGB":
                    p = 0.005;
                    QuoteDot = 3;
                    break;
                case "CPF":
                    p = 0.005;
                    QuoteDot = 3;
                    break;
                case "FICP":
                    p = 0.005;
                    QuoteDot = 3;
                    break;
                case "MSF":
                    p = 0.1;
                    QuoteDot = 1;
                    break;
                case "FIMS":
                    p = 0.1;
                    QuoteDot = 1;
                    break;
                case "GDF":
                    p = 0.1;
                    QuoteDot = 1;
                    break;
                case "FIGD":
                    p = 0.1;
                    QuoteDot = 1;
                    break;
                case "XIF":
                    p = 1;
                    QuoteDot = 0;
                    break;
                case "GTF":
                    p = 0.05;
                    QuoteDot = 2;
                    break;
                case "TGF":
                    p = 0.5;
                    QuoteDot = 1;
                    break;
                default:
                    p = Tick;
                    // For a contract not listed above, the decimal count is taken from the text of
                    // the supplied tick. For example, a tick of 0.25 gives 2 and a tick of 5 gives
                    // 0. The count depends on the current culture using '.' as the decimal
                    // separator. A tick written in exponent form, such as 1E-05, has no '.' and
                    // yields 0.
                    if (Tick.ToString().IndexOf('.') >= 0)
                    {
                        // This is the number of characters after the decimal point. For "0.0001"
                        // it is 6 − 1 − 1 = 4.
                        int I = Tick.ToString().Length - Tick.ToString().IndexOf('.') - 1;
                        if (I > 0)
                        {
                            QuoteDot = I;
                        }
                        else
                        {
                            QuoteDot = 0;
                        }
                    }
                    else
                    {
                        QuoteDot = 0;
                    }
                    break;
            }
            return p;
        }

        /// <summary>
        /// The tick depends on both the contract and the current premium. Unknown contracts use the
        /// TXO bands, not the supplied Tick, which is ignored in this overload.
        /// </summary>
        public static double GetOptQuoteGap(string ComName, double Price, double Tick)
        {
            double p = (double)0.005;
            switch (ComName.ToUpper())
            {
                // TEO, MSO and GTO share the optPriceGap02 bands. TFO and XIO each have their own
                // helper, and TXO uses optPriceGap01.
                case "TXO":
                    p = optPriceGap01(Price);
                    break;
                case "TEO":
                    p = optPriceGap02(Price);
                    break;
                case "MSO":
                    p = optPriceGap02(Price);
                    break;
                case "GTO":
                    p = optPriceGap02(Price);
                    break;
                case "TFO":
                    p = optPriceGap03(Price);
                    break;
                case "XIO":
                    p = optPriceGap04(Price);
                    break;
                case "TGO":
                    // TGO uses a flat 0.5 tick at every premium, so Price does not matter here.
                    p = 0.5;
                    break;
                case "RHO":
                case "RTO":
                    // RHO and RTO use a flat 0.0001 tick at every premium.
                    p = 0.0001;
                    break;
                default:
                    p = optPriceGap01(Price);
                    break;
            }
            return p;
        }
        /// <summary>
        /// This mirrors GetOptQuoteGap(string, double, double) and also sets the display decimals.
        /// QuoteDot is always assigned on every path.
        /// </summary>
        public static double GetOptQuoteGap(string ComName, double Price, double Tick, ref int QuoteDot)
        {
            double p = (double)0.005;
            switch (ComName.ToUpper())
            {
                case "TXO":
                    // Each helper sets QuoteDot together with the tick. TGO, RHO and RTO have no
                    // helper, so they set QuoteDot inline below.
                    p = optPriceGap01(Price, ref QuoteDot);
                    break;
                case "TEO":
                    p = optPriceGap02(Price, ref QuoteDot);
                    break;
                case "MSO":
                    p = optPriceGap02(Price, ref QuoteDot);
                    break;
                case "GTO":
                    p = optPriceGap02(Price, ref QuoteDot);
                    break;
                case "TFO":
                    p = optPriceGap03(Price, ref QuoteDot);
                    break;
                case "XIO":
                    p = optPriceGap04(Price, ref QuoteDot);
                    break;
                case "TGO":
                    p = 0.5;
                    QuoteDot = 1;
                    break;
                case "RHO":
                case "RTO":
                    p = 0.0001;
                    QuoteDot = 4;
                    break;
                default:
                    p = optPriceGap01(Price, ref QuoteDot);
                    break;
            }
            return p;
        }

        /// <summary>
        /// The tick rises with the premium: 0.1 below 10, 0.5 below 50, 1 below 500, 5 below 1000,
        /// and 10 from then on.
        /// </summary>
        private static double optPriceGap01(double price)
        {
            double p = (double)0.1;
            // For example, 9.9 gets 0.1, 10 gets 0.5, 499 gets 1 and 999 gets 5. Prices of 1000 or
            // more reach the final else and get 10, and so does NaN, because it fails every
            // comparison.
            if (price < 10)
            {
                p = 0.1;
            }
            else if (price >= 10 && price < 50)
            {
                p = 0.5;
            }
            else if (price >= 50 && price < 500)
            {
                p = 1;
            }
            else if (price >= 500 && price < 1000)
            {
                p = 5;
            }
            else
            {
                p = 10;
            }
            return p;
        }
        /// <summary>
        /// This uses the same bands as optPriceGap01(double). The decimal count follows the tick: 1
        /// for ticks below 1, and 0 otherwise.
        /// </summary>
        private static double optPriceGap01(double price,ref int QuoteDot)
        {
            double p = (double)0.1;
            if (price < 10)
            {
                p = 0.1;
                QuoteDot = 1;
            }
            else if (price >= 10 && price < 50)
            {
                p = 0.5;
                QuoteDot = 1;
            }
            else if (price >= 50 && price < 500)
            {
                p = 1;
                QuoteDot = 0;
            }
            else if (price >= 500 && price < 1000)
            {
                p = 5;
                QuoteDot = 0;
            }
            else
            {
                p = 10;
                QuoteDot = 0;
            }
            return p;
        }

        /// <summary>
        /// The bands are at 0.5, 2.5, 25 and 50, with ticks of 0.005, 0.025, 0.05, 0.25 and 0.5.
        /// </summary>
        private static double optPriceGap02(double price)
        {
            double p = (double)0.005;
            // For example, 0.49 gets 0.005, 0.5 and 2.49 get 0.025, and 25 gets 0.25. Prices of 50
            // or more, and NaN, reach the final else and get 0.5.
            if (price < 0.5)
            {
                p = 0.005;
            }
            else if (price >= 0.5 && price < 2.5)
            {
                p = 0.025;
            }
            else if (price >= 2.5 && price < 25)
            {
                p = 0.05;
            }
            else if (price >= 25 && price < 50)
            {
                p = 0.25;
            }
            else
            {
                p = 0.5;
            }
            return p;
        }
        /// <summary>
        /// The decimal count is 3 for the 0.005 and 0.025 ticks, 2 for 0.05 and 0.25, and 1 for
        /// 0.5.
        /// </summary>
        private static double optPriceGap02(double price,ref int QuoteDot)
        {
            double p = (double)0.005;
            if (price < 0.5)
            {
                p = 0.005;
                QuoteDot = 3;
            }
            else if (price >= 0.5 && price < 2.5)
            {
                p = 0.025;
                QuoteDot = 3;
            }
            else if (price >= 2.5 && price < 25)
            {
                p = 0.05;
                QuoteDot = 2;
            }
            else if (price >= 25 && price < 50)
            {
                p = 0.25;
                QuoteDot = 2;
            }
            else
            {
                p = 0.5;
                QuoteDot = 1;
            }
            return p;
        }

        /// <summary>
        /// The bands are at 2, 10, 100 and 200, with ticks of 0.02, 0.1, 0.2, 1 and 2.
        /// </summary>
        private static double optPriceGap03(double price)
        {
            double p = (double)0.02;
            // For example, 1.98 gets 0.02, 2 gets 0.1, 99.8 gets 0.2, 150 gets 1 and 200 gets 2.
            if (price < 2)
            {
                p = 0.02;
            }
            else if (price >= 2 && price < 10)
            {
                p = 0.1;
            }
            else if (price >= 10 && price < 100)
            {
                p = 0.2;
            }
            else if (price >= 100 && price < 200)
            {
                p = 1;
            }
            else
            {
                p = 2;
            }
            return p;
        }
        /// <summary>
        /// Uses the same bands as optPriceGap03(double). The decimals are 2 for the 0.02 tick, 1
        /// for 0.1 and 0.2, and 0 for 1 and 2. The final else also catches NaN, so QuoteDot is
        /// always written.
        /// </summary>
        private static double optPriceGap03(double price, ref int QuoteDot)
        {
            double p = (double)0.02;
            if (price < 2)
            {
                p = 0.02;
                QuoteDot = 2;
            }
            else if (price >= 2 && price < 10)
            {
                p = 0.1;
                QuoteDot = 1;
            }
            else if (price >= 10 && price < 100)
            {
                p = 0.2;
                QuoteDot = 1;
            }
            else if (price >= 100 && price < 200)
            {
                p = 1;
                QuoteDot = 0;
            }
            else
            {
                p = 2;
                QuoteDot = 0;
            }
            return p;
        }

        /// <summary>
        /// The bands are at 20, 100, 1000 and 2000, with ticks of 0.2, 1, 2, 10 and 20.
        /// </summary>
        private static double optPriceGap04(double price)
        {
            double p = (double)0.2;
            // For example, 19.8 gets 0.2, 20 gets 1, 999 gets 2, 1999 gets 10 and 2000 gets 20.
            if (price < 20)
            {
                p = 0.2;
            }
            else if (price >= 20 && price < 100)
            {
                p = 1;
            }
            else if (price >= 100 && price < 1000)
            {
                p = 2;
            }
            else if (price >= 1000 && price < 2000)
            {
                p = 10;
            }
            else
            {
                p = 20;
            }
            return p;
        }
        /// <summary>
        /// Uses the same bands as optPriceGap04(double). Only the lowest band, with its 0.2 tick,
        /// shows one decimal; every higher band shows none. The final else makes sure QuoteDot is
        /// always written.
        /// </summary>
        private static double optPriceGap04(double price, ref int QuoteDot)
        {
            double p = (double)0.2;
            if (price < 20)
            {
                p = 0.2;
                QuoteDot = 1;
            }
            else if (price >= 20 && price < 100)
            {
                p = 1;
                QuoteDot = 0;
            }
            else if (price >= 100 && price < 1000)
            {
                p = 2;
                QuoteDot = 0;
            }
            else if (price >= 1000 && price < 2000)
            {
                p = 10;
                QuoteDot = 0;
            }
            else
            {
                p = 20;
                QuoteDot = 0;
            }
            return p;
        }

        /// <summary>
        /// Turns a one-letter option month code into a two-digit month and a call/put flag. Both
        /// ref outputs are written only when the letter is in A to X, so callers should set
        /// defaults before the call.
        /// </summary>
        public static void MonthDecode(string MonthCode, ref string ContractMonth, ref char cp)
        {
            try
            {
                // The 24 letters split into two runs of twelve. A to L map to call months 1 to 12,
                // and M to X map to put months 1 to 12.
                ArrayList List = new ArrayList(new char[24] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X' });
                // Convert.ToChar on a string throws unless it is exactly one character. The catch
                // then leaves ContractMonth and cp unchanged.
                int index = List.IndexOf(Convert.ToChar(MonthCode));
                // A character outside A to X gives index −1 and leaves both outputs untouched.
                if (index >= 0 && index <= 11)
                {
                    cp = 'C';
                    ContractMonth = (index + 1).ToString().PadLeft(2, '0');
                }
                else if (index > 11)
                {
                    cp = 'P';
                    // Put letters start at index 12, so M (index 12) becomes "01" and X (index 23)
                    // becomes "12".
                    ContractMonth = (index - 11).ToString().PadLeft(2, '0');
                }
            }
            catch (Exception e)
            {
                FillDebugLog(string.Format("ixsaFen.Function.MonthDecode:{0}:{1}", e.Source, e.Message));

            }
        }

        /// <summary>
        /// Any flag other than 'P' gets the call letters.
        /// </summary>
        public static ArrayList GetMonthCodeList(char comCP)
        {
            // A new list is built on every call, so a caller may change the returned list without
            // affecting later calls.
            ArrayList List = null;
            if (comCP == 'P')
            {
                List = new ArrayList(new char[12] { 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X' });
            }
            else
            {
                List = new ArrayList(new char[12] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L' });
            }    
            return List;
        }

        /// <summary>
        /// Any code not among the put letters M to X, including blanks, is reported as a call.
        /// </summary>
        public static char CallPutDecode(char monthCode)
        {
            try
            {
                ArrayList List = GetMonthCodeList('P');
                // ArrayList.Contains compares the boxed chars with Equals, so the letter matches
                // by value and not by reference.
                if(List.Contains(monthCode))
                {
                    return 'P';
                }
                return 'C';
            }
            catch (Exception e)
            {
                FillDebugLog(string.Format("ixsaFen.Function.CallPutDecode:{0}:{1}", e.Source, e.Message));
            }
            // This is reached only after an exception above. The blank returned is neither 'C' nor
            // 'P', so callers can spot the failure.
            return ' ';
        }

        /// <summary>
        /// Unlike GetMonthNumber(char), this checks the letter against the run for comCP. For
        /// example, ('P','M') gives 1 but ('C','M') gives 0, because M is not a call letter.
        /// </summary>
        public static int GetMonthNumber(char comCP,char monthcode)
        {
            try
            {
                ArrayList list = GetMonthCodeList(comCP);
                if(list.Contains(monthcode))
                {
                    int intMonth = list.IndexOf(monthcode);
                    // IndexOf is zero-based, so one is added. For example, the put letter 'Q' is
                    // at index 4 and gives month 5.
                    return (intMonth + 1);
                }
            }
            catch (Exception e)
            {
                FillDebugLog(string.Format("ixsaFen.Function.GetMonthNumber(char):{0}:{1}", e.Source, e.Message));
            }
            return 0;
        }

        public static int GetMonthNumber(char monthcode)
        {
            // Letters past L wrap into the same months, so A and M both give 1, and L and X both
            // give 12. A character below 'A' gives zero or a negative value, and one past 'X'
            // gives a value above 12. Neither is checked.
            int intMonth = (int)monthcode - (int)'A' + 1;
            if(intMonth > 12)
            {
                intMonth = intMonth - 12;
            }
            return intMonth;
        }

        /// <summary>
        /// This is the inverse of GetMonthNumber(char, char). For example, ('C', 5) gives 'E' and
        /// ('P', 5) gives 'Q'.
        /// </summary>
        public static char GetMonthCode(char comCP,int monthcode)
        {
            try
            {
                ArrayList list = GetMonthCodeList(comCP);
                // A month of 0 or less passes this test and throws when indexed. The catch then
                // returns a blank. A month above 12 also returns a blank.
                if (list.Count >= monthcode)
                {
                    return (char)list[(monthcode - 1)];
                }
            }
            catch (Exception e)
            {
                FillDebugLog(string.Format("ixsaFen.Function.GetMonthCode(int):{0}:{1}", e.Source, e.Message));
            }
            return ' ';
        }

        /// <summary>
        /// Builds a two-character code from a call/put flag and a yyyyMM month: the month letter
        /// followed by the last year digit. For a put, a May month gives 'Q' plus that digit.
        /// MonthDecode reads back only the letter.
        /// </summary>
        public static string MonthEncode(char comCP, string comYM)
        {
            string strMonthCode = "";
            try
            {
                // comYM must be at least six characters as yyyyMM. A shorter value throws and
                // returns an empty string.
                string yearstr = comYM.Substring(0, 4);
                string monthstr = comYM.Substring(4, 2);
                Int16 intMonth = Convert.ToInt16(monthstr);
                // A month outside 1 to 12 makes GetMonthCode return a blank, so the result starts
                // with a space, such as " 4", instead of being empty.
                char monthCode = Function.GetMonthCode(comCP,intMonth);
                // Only the last digit of the year is kept, so "202405" with a call becomes "E4".
                strMonthCode = (monthCode.ToString() + yearstr.Substring(3, 1));
            }
            catch (Exception e)
            {
                FillDebugLog(string.Format("ixsaFen.Function.MonthEncode:{0}:{1}", e.Source, e.Message));
            }

            return strMonthCode;
        }

        /// <summary>
        /// Works out the four-digit year for a month letter from today's date. MCode must be
        /// exactly one character, or Convert.ToChar throws; this method has no catch, so the
        /// exception reaches the caller.
        /// </summary>
        public static string GetComYear(string MCode, bool WeeklySymbol, bool addOne=false)
        {
            // The letter is reduced to a month number with the same wrap as GetMonthNumber, so A
            // and M both give month 1.
            int I = (char)Convert.ToChar(MCode) - 'A';
            // I % 12 folds the put letters onto the call months. For example, 'O' is 14 places
            // from 'A', and 14 % 12 + 1 gives month 3.
            int J = (I % 12) + 1;
            int intSelectMonth, intSelectYear;
            intSelectMonth = DateTime.Today.Month;
            intSelectYear = DateTime.Today.Year;
            // addOne skips every date comparison and always returns next year, even for weekly
            // symbols.
            if (addOne)
            {
                intSelectYear++;
            }
            else
            {
                // A standard (non-weekly) contract whose month is already behind the current month
                // belongs to next year.
                if (J < intSelectMonth && !WeeklySymbol)
                {
                    // For example, in May a March letter gives next year, while a May or later
                    // letter stays in the current year.
                    intSelectYear++;
                }
                else
                {
                    // For a weekly symbol, a December code seen in January refers to the year that
                    // just ended.
                    if (J == 12 && intSelectMonth == 1 && WeeklySymbol == true)
                    {
                        intSelectYear--;
                    }
                    else
                    {
                        // A January code seen in December moves to next year only for weekly
                        // symbols. Standard contracts already reach next year through the first
                        // branch only when J is less than the month, and January is never less
                        // than December.
                        if (J == 1 && intSelectMonth == 12)
                        {
                            if (WeeklySymbol)
                                intSelectYear++;
                        }
                    }
                }
            }
            return intSelectYear.ToString();
        }
        /// <summary>
        /// 取得報價商品之到期年份
        /// </summary>
        public static string GetComYear(string YCode)
        {
            int intBasicYear, intSytsemYear, intSelectYear;
            intSytsemYear = DateTime.Today.Year;
            // This is the last digit of the current year, which is compared with the single-digit
            // year code.
            intBasicYear = Convert.ToInt16(intSytsemYear.ToString().Substring(3, 1));
            intSelectYear = Convert.ToInt16(YCode);
            // In a year ending in 0, a code of 9 means the previous decade's year. For example, in
            // 2030 a code of 9 gives "2029".
            if ((intBasicYear == 0 && intSelectYear == 9))
            {
                return (DateTime.Today.Year - 10).ToString().Substring(0, 3) + YCode;
            }
            else
            {
                // In a year ending in 9, codes 0 to 2 roll into the next decade. For example, in
                // 2029 codes 0, 1 and 2 give 2030, 2031 and 2032.
                if ((intBasicYear == 9 && intSelectYear == 0))
                {
                    return (DateTime.Today.Year + 1).ToString();
                }
                else
                {
                    if (intBasicYear == 9 && intSelectYear == 1)
                    {
                        return (DateTime.Today.Year + 2).ToString();
                    }
                    else
                    {
                        if (intBasicYear == 9 && intSelectYear == 2)
                        {
                            return (DateTime.Today.Year + 3).ToString();
                        }
                        else
                        {
                            // All other codes take the current decade. Convert.ToInt16 on a
                            // non-numeric YCode throws, because this method has no catch.
                            return DateTime.Today.Year.ToString().Substring(0, 3) + YCode;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Saves the layout with all six window variables empty, so the WinVar row holds just five
        /// commas. ReadWinConfig splits that text into six empty strings.
        /// </summary>
        public static void SaveDataGridViewConfig(DataGridView dgvWorking, string fileName, int PosX, int PosY, int Width, int Height)
        {
            try
            {
                SaveDataGridViewConfig(dgvWorking, fileName, PosX, PosY, Width, Height, "", "", "", "", "", "");
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SaveDataGridViewConfig:" + e.Message);
            }
        }
        /// <summary>
        /// This ref overload and the next one apply the same 200-pixel minimum and differ only in
        /// how the form is passed and in the log text. The form is never reassigned, so the ref
        /// does not change the caller's variable.
        /// </summary>
        public static void SetFormLocation(ref Form frm,int left,int top,int width,int height)
        {
            try
            {
                {
                    // A width or height below 200 is raised to 200. Position is not clamped.
                    if (width < 200)
                    {
                        width = 200;
                    }
                    if (height < 200)
                    {
                        height = 200;
                    }
                    frm.Left = left;
                    frm.Top = top;
                    frm.Width = width;
                    frm.Height = height;
                    // The state is set to Normal after the size, because the size assignments do
                    // not show while a form is maximised or minimised.
                    frm.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SetFormLocation(4):" + e.Message);
            }
        }
        public static void SetFormLocation(Form frm, int left, int top, int width, int height)
        {
            try
            {
                {
                    if (width < 200)
                    {
                        width = 200;
                    }
                    if (height < 200)
                    {
                        height = 200;
                    }
                    frm.Left = left;
                    frm.Top = top;
                    frm.Width = width;
                    frm.Height = height;
                    frm.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SetFormLocation(5):" + e.Message);
            }
        }
        /// <summary>
        /// Reads Left, Top, Width and Height from a row that has those columns, such as one built
        /// on the FormPosit schema, which types them as Int32.
        /// </summary>
        public static void SetFormLocation(DataRow dr,Form frm)
        {
            try
            {
                {
                    int iLeft = 0;
                    int iTop = 0;
                    int iWidth = 0;
                    int iHeight = 0;
                    // A missing column throws and skips the placement. An unparsable value becomes
                    // 0, which then becomes the minimum size of 200.
                    int.TryParse(dr["Left"].ToString(), out iLeft);
                    int.TryParse(dr["Top"].ToString(), out iTop);
                    int.TryParse(dr["Width"].ToString(), out iWidth);
                    int.TryParse(dr["Height"].ToString(), out iHeight);
                    // The stored position is used as it is, without the 5-pixel shift that the
                    // Hashtable overload adds for user settings.
                    Function.SetFormLocation(frm, iLeft, iTop, iWidth, iHeight);
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SetFormLocation(6):" + e.Message);
            }
        }
        /// <summary>
        /// Takes a Hashtable like the one built by ReadConfig(DataSet, int, string), whose values
        /// are strings. A value of another type becomes null through the as cast, parses as 0, and
        /// so leaves that field at 0.
        /// </summary>
        public static void SetFormLocation(Hashtable ht,Form frm)
        {
            try
            {
                {
                    int iLeft=0;
                    int iTop= 0;
                    int iWidth=0;
                    int iHeight=0;
                    // Each missing key leaves its value at 0. A missing Width or Height then
                    // becomes 200 in SetFormLocation, and a missing Top or Left puts the form at
                    // that edge, shifted by 5 for user settings.
                    if(ht.Contains("Top"))
                    {
                        int.TryParse(  ht["Top"] as string ,out iTop);
                    }
                    if (ht.Contains("Left"))
                    {
                        int.TryParse(ht["Left"] as string, out iLeft);
                    }
                    if (ht.Contains("Width"))
                    {
                        int.TryParse(ht["Width"] as string, out iWidth);
                    }
                    if (ht.Contains("Height"))
                    {
                        int.TryParse(ht["Height"] as string, out iHeight);
                    }
                    string strFrom;
                    if (ht.Contains("From"))
                    {
                        strFrom = ht["From"] as string;
                    }
                    else
                    {
                        strFrom = "User";
                    }
                    // A missing "From" counts as user settings, and the window is offset by 5
                    // pixels from the stored position.
                    if (strFrom == "User")
                    {
                        iTop += 5;
                        iLeft += 5;
                    }
                    Function.SetFormLocation(frm, iLeft, iTop, iWidth, iHeight);
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SetFormLocation(6):" + e.Message);
            }
        }
        /// <summary>
        /// The file holds a single ColumnsConfig table: one row per grid column in on-screen order,
        /// then the WinSize and WinVar rows. ReadWinConfig and the SetDataGridViewConfig overloads
        /// read it back by row Name.
        /// </summary>
        public static void SaveDataGridViewConfig(DataGridView dgvWorking, string fileName, int PosX, int PosY, int Width, int Height, string fullAccount, string market, string queryType, string orderCondition ,string areaCode,string BoardcastOrder)
        {

            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable dt2 = new DataTable();
                Hashtable ht = new Hashtable();
                dt.Columns.Add("Name", Type.GetType("System.String"));
                dt.Columns.Add("Index", Type.GetType("System.Int32"));
                dt.Columns.Add("Visible", Type.GetType("System.String"));
                dt.Columns.Add("Width", Type.GetType("System.String"));
                dt.TableName = "ColumnsConfig";
                // Name is the key so that the second loop can look up each column with Rows.Find.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["Name"] };
                // Copy is taken before any row is added, so dt2 starts with the same columns and
                // key but no rows. Only dt2 is written; dt serves as a lookup.
                dt2 = dt.Copy();
                for (int i = 0; i < dgvWorking.Columns.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["Name"] = dgvWorking.Columns[i].Name;
                    dr["Index"] = dgvWorking.Columns[i].DisplayIndex;
                    // Visible is a bool stored in a string column, so the file holds "True" or
                    // "False", which Convert.ToBoolean reads back.
                    dr["Visible"] = dgvWorking.Columns[i].Visible;
                    // Width is a string column. That lets the WinSize and WinVar rows store comma
                    // lists in it, while column rows hold plain numbers such as "80".
                    dr["Width"] = dgvWorking.Columns[i].Width;
                    dt.Rows.Add(dr);
                    // The key is the display position, so the second loop can walk columns in
                    // on-screen order. Two columns with the same DisplayIndex would make Add
                    // throw, and nothing would be saved.
                    ht.Add(dgvWorking.Columns[i].DisplayIndex, dgvWorking.Columns[i].Name);
                }
                string colName = "";
                for (int i = 0; i < dgvWorking.Columns.Count; i++)
                {
                    // Rows are written in display order, so the XML lists columns as the user sees
                    // them.
                    colName = (string)ht[i];
                    // ht[i] relies on DisplayIndex values running 0 to Count-1 with no gaps, which
                    // the grid keeps for its columns. Each display position then yields exactly
                    // one name.
                    DataRow dr = dt.Rows.Find(colName);
                    DataRow dr2 = dt2.NewRow();
                    dr2["Name"] = dr["Name"];
                    dr2["Index"] = dr["Index"];
                    dr2["Visible"] = dr["Visible"];
                    dr2["Width"] = dr["Width"];
                    dt2.Rows.Add(dr2);
                }
                DataRow dr2WinSize = dt2.NewRow();
                dr2WinSize["Name"] = "WinSize";
                // The window row reuses the column schema. The position and size are packed into
                // Width as "x,y,width,height", and Index holds the column count. ReadWinConfig
                // relies on both the name and the comma layout.
                dr2WinSize["Index"] = dgvWorking.Columns.Count;
                dr2WinSize["Visible"] = false;
                dr2WinSize["Width"] = string.Format("{0},{1},{2},{3}", PosX, PosY, Width, Height);
                dt2.Rows.Add(dr2WinSize);
                DataRow dr2WinVar = dt2.NewRow();
                dr2WinVar["Name"] = "WinVar";
                dr2WinVar["Index"] = dgvWorking.Columns.Count;
                dr2WinVar["Visible"] = false;
                // Window variables are packed comma-separated into Width. A value that itself
                // holds a comma would shift every later field on read.
                dr2WinVar["Width"] = string.Format("{0},{1},{2},{3},{4},{5}",fullAccount,market,queryType,orderCondition,areaCode,BoardcastOrder);
                dt2.Rows.Add(dr2WinVar);

                // Only dt2 is added to the DataSet. Its table name ColumnsConfig becomes the
                // element name of each row in the file.
                ds.Tables.Add(dt2);

                // Any old file is removed before the write, so a failure during WriteXml leaves no
                // file at all rather than the previous one.
                if (File.Exists(Variables.pathExport + @"\" + fileName))
                {
                    File.Delete(Variables.pathExport + @"\" + fileName);
                }
                ds.WriteXml(Variables.pathExport + @"\" + fileName);
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SaveDataGridViewConfig:" + e.Message);
            }
        }
        /// <summary>
        /// Same layout as SaveDataGridViewConfig, plus three columns, FontSize, FontName and
        /// FontStyle, repeated on every row including WinSize and WinVar.
        /// SetDataGridViewConfig(DataTable, ref DataGridView) reads these columns back through
        /// ReadDataGridViewConfig_EX.
        /// </summary>
        public static void SaveDataGridViewConfig_EX(DataGridView dgvWorking, string fileName, int PosX, int PosY, int Width, int Height, string fullAccount, string market, string queryType, string orderCondition, string areaCode, string BoardcastOrder,
            int fontSize, string fontName, string fontStyle)
        {

            try
			{
				DataSet ds = new DataSet();
				DataTable dt = new DataTable();
				DataTable dt2 = new DataTable();
				Hashtable ht = new Hashtable();
				dt.Columns.Add("Name", Type.GetType("System.String"));
				dt.Columns.Add("Index", Type.GetType("System.Int32"));
				dt.Columns.Add("Visible", Type.GetType("System.String"));
				dt.Columns.Add("Width", Type.GetType("System.String"));
				// Every row gets the same three font values, because the font is applied to the
				// whole grid and not per column.
				dt.Columns.Add("FontSize", Type.GetType("System.Int32"));
				dt.Columns.Add("FontName", Type.GetType("System.String"));
				dt.Columns.Add("FontStyle", Type.GetType("System.String"));

				dt.TableName = "ColumnsConfig";
				dt.PrimaryKey = new DataColumn[] { dt.Columns["Name"] };
				dt2 = dt.Copy();
				for (int i = 0; i < dgvWorking.Columns.Count; i++)
				{
					DataRow dr = dt.NewRow();
					dr["Name"] = dgvWorking.Columns[i].Name;
					dr["Index"] = dgvWorking.Columns[i].DisplayIndex;
					dr["Visible"] = dgvWorking.Columns[i].Visible;
					dr["Width"] = dgvWorking.Columns[i].Width;
                    dr["FontSize"] = fontSize;
					dr["FontName"] = fontName;
                    dr["FontStyle"] = fontStyle;
					dt.Rows.Add(dr);
					ht.Add(dgvWorking.Columns[i].DisplayIndex, dgvWorking.Columns[i].Name);
				}
				string colName = "";
				for (int i = 0; i < dgvWorking.Columns.Count; i++)
				{
					colName = (string)ht[i];
					DataRow dr = dt.Rows.Find(colName);
                    DataRow dr2 = dt2.NewRow();
                    dr2["Name"] = dr["Name"];
                    dr2["Index"] = dr["Index"];
                    dr2["Visible"] = dr["Visible"];
                    dr2["Width"] = dr["Width"];
                    dr2["FontSize"] = dr["FontSize"];
                    dr2["FontName"] = dr["FontName"];
                    dr2["FontStyle"] = dr["FontStyle"];
					dt2.Rows.Add(dr2);
				}
				DataRow dr2WinSize = dt2.NewRow();
				dr2WinSize["Name"] = "WinSize";
				dr2WinSize["Index"] = dgvWorking.Columns.Count;
				dr2WinSize["Visible"] = false;
                dr2WinSize["Width"] = string.Format("{0},{1},{2},{3}", PosX, PosY, Width, Height);

                dr2WinSize["FontSize"] = fontSize;
                dr2WinSize["FontName"] = fontName;
                dr2WinSize["FontStyle"] = fontStyle;

				dt2.Rows.Add(dr2WinSize);
				DataRow dr2WinVar = dt2.NewRow();
				dr2WinVar["Name"] = "WinVar";
				dr2WinVar["Index"] = dgvWorking.Columns.Count;
				dr2WinVar["Visible"] = false;
				dr2WinVar["Width"] = string.Format("{0},{1},{2},{3},{4},{5}", fullAccount, market, queryType, orderCondition, areaCode, BoardcastOrder);

                dr2WinVar["FontSize"] = fontSize;
                dr2WinVar["FontName"] = fontName;
                dr2WinVar["FontStyle"] = fontStyle;

				dt2.Rows.Add(dr2WinVar);
				ds.Tables.Add(dt2);
				if (File.Exists(Variables.pathExport + @"\" + fileName))
				{
                    File.Delete(Variables.pathExport + @"\" + fileName);
				}
                ds.WriteXml(Variables.pathExport + @"\" + fileName);
			}
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SaveDataGridViewConfig:" + e.Message);
            }
        }

        /// <summary>
        /// Stores name/value pairs from htData plus the window rectangle as a two-column Config
        /// table in TradeMITServer.xml under Variables.pathExport. ReadTradeMITServerConfig reads
        /// it back through ReadConfig(string).
        /// </summary>
        public static void SaveTradeMITSConfig(int PosX, int PosY, int Width, int Height, Hashtable htData)
        {
            try
            {
                string fileName = "TradeMITServer.xml";
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                dt.Columns.Add("Name", Type.GetType("System.String"));
                dt.Columns.Add("Value", Type.GetType("System.String"));
                dt.TableName = "Config";
                dt.PrimaryKey = new DataColumn[] { dt.Columns["Name"] };
                // Each htData value is cast to string inside this loop. A non-string value throws,
                // the outer catch logs it, and nothing is written; the old file also stays,
                // because the delete comes later.
                foreach (string key in htData.Keys)
                {
                    SaveTradeBoxConfig(ref dt, key, (string)htData[key]);
                }
                // PosX is stored under "Top" and PosY under "Left". Readers must use the same swap
                // for a saved window to return to its spot.
                SaveTradeBoxConfig(ref dt, "Top", PosX.ToString());
                SaveTradeBoxConfig(ref dt, "Left", PosY.ToString());
                SaveTradeBoxConfig(ref dt, "Width", Width.ToString());
                SaveTradeBoxConfig(ref dt, "Height", Height.ToString());
                if (File.Exists(Variables.pathExport + @"\" + fileName))
                {
                    File.Delete(Variables.pathExport + @"\" + fileName);
                }
                ds.Tables.Add(dt);
                ds.WriteXml(Variables.pathExport + @"\" + fileName);
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SaveDataGridViewConfig:" + e.Message);
            }
        }
        /// <summary>
        /// Same layout as SaveTradeMITSConfig, written to TradeBox.xml instead. ReadConfig(DataSet,
        /// int, string) falls back to that file when no saved form row matches.
        /// </summary>
        public static void SaveTradeBoxConfig(int PosX, int PosY, int Width, int Height, Hashtable htData)
        {
            try
            {
                string fileName = "TradeBox.xml";
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                dt.Columns.Add("Name", Type.GetType("System.String"));
                dt.Columns.Add("Value", Type.GetType("System.String"));
                dt.TableName = "Config";
                dt.PrimaryKey = new DataColumn[] { dt.Columns["Name"] };
                // Keys from htData go in first, so a caller key named Top, Left, Width or Height
                // makes the later add break the Name primary key. That row is dropped and only
                // logged.
                foreach (string key in htData.Keys)
                {
                    SaveTradeBoxConfig(ref dt, key, (string)htData[key]);
                }
                // PosX is stored under "Top" and PosY under "Left", the same crossing as in
                // SaveTradeMITSConfig.
                SaveTradeBoxConfig(ref dt, "Top", PosX.ToString());
                SaveTradeBoxConfig(ref dt, "Left", PosY.ToString());
                SaveTradeBoxConfig(ref dt, "Width", Width.ToString());
                SaveTradeBoxConfig(ref dt, "Height", Height.ToString());

                if (File.Exists(Variables.pathExport + @"\" + fileName))
                {
                    File.Delete(Variables.pathExport + @"\" + fileName);
                }

                ds.Tables.Add(dt);
                ds.WriteXml(Variables.pathExport + @"\" + fileName);

            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SaveDataGridViewConfig:" + e.Message);
            }
        }

        public static void SaveTradeBoxConfig(ref DataTable DT, string name, string value)
        {
            try
            {
                // NewRow only creates a detached row. Nothing is stored until Rows.Add succeeds,
                // so a rejected duplicate leaves the table unchanged.
                DataRow dr = DT.NewRow();
                dr["Name"] = name;
                dr["Value"] = value;
                // Name is the primary key, so a duplicate name throws here. It is logged and
                // skipped, and the rest of the table is still saved.
                DT.Rows.Add(dr);
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SaveTradeBoxConfig(3):" + e.Message); 
            } 
        }

        /// <summary>
        /// All three readers simply forward to ReadConfig(string) with the caller's file name.
        /// </summary>
        public static DataTable ReadDataGridViewConfig(string fileName)
        {
              return ReadConfig(fileName);

        }
        public static DataTable ReadTradeMITServerConfig(string fileName)
        {
            return ReadConfig(fileName);
        }
        public static DataTable ReadTradeBoxConfig(string fileName)
        {
            return ReadConfig(fileName);
        }

        private static DataTable ReadConfig(string fileName)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            // A missing or unreadable file gives an empty table with no columns. Callers check
            // Rows.Count.
            try
            {
                if (File.Exists(Variables.pathExport + @"\" + fileName))
                {
                    // Without an embedded schema, ReadXml infers every column as string, and the
                    // save methods write none. Values such as Index and Width therefore come back
                    // as text and are converted by the readers.
                    ds.ReadXml(Variables.pathExport + @"\" + fileName);
                    if (ds.Tables.Count > 0)
                    {
                        // Only the first table is used, which matches the save methods writing one
                        // table per file.
                        dt = ds.Tables[0];
                        // Name is set as the key so callers can look up rows with Rows.Find. This
                        // throws if the file has no Name column.
                        dt.PrimaryKey = new DataColumn[] { dt.Columns["Name"] };
                    }
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.ReadConfig(1):" + e.Message);
            }
            return dt;
        }

        /// <summary>
        /// For callers that need only the window rectangle. The WinVar fields are read into a local
        /// array and discarded.
        /// </summary>
        public static void ReadWinConfig(string fileName, Form frm)
        {
            string[] vars = null;
            ReadWinConfig(fileName, frm, ref vars);
        }

        public static void ReadWinConfig(string fileName, Form frm, ref string[] vars)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            try
            {
                // vars is always reset to an empty array first, so callers get a non-null array
                // even when the file is missing or unreadable.
                vars = new string[0];
                if (File.Exists(Variables.pathExport + @"\" + fileName))
                {
                    ds.ReadXml(Variables.pathExport + @"\" + fileName);
                    if (ds.Tables.Count > 0)
                    {
                        dt = ds.Tables[0];
                        dt.PrimaryKey = new DataColumn[] { dt.Columns["Name"] };

                        DataRow drWinSize = dt.Rows.Find("WinSize");
                        if (drWinSize != null)
                        {
                            // For example, "100,50,800,600" gives Left 100, Top 50, Width 800 and
                            // Height 600.
                            string[] arrWidth = drWinSize["Width"].ToString().Split(',');
                            // Fewer than four comma fields leaves the form where it is. A
                            // non-numeric field throws and stops the rest, including the read of
                            // WinVar.
                            if (arrWidth.Length > 3)
                            {
                                // A stored left of 0 or less falls back to 10. A top of 10 or less
                                // falls back to 10. A width of 200 or less falls back to 200. A
                                // height of 0 or less falls back to 200.
                                if (Convert.ToInt32(arrWidth[0]) > 0)
                                {
                                    frm.Left = Convert.ToInt32(arrWidth[0]);
                                }
                                else
                                {
                                    frm.Left = 10;
                                }
                                if (Convert.ToInt32(arrWidth[1]) > 10)
                                {
                                    frm.Top = Convert.ToInt32(arrWidth[1]);
                                }
                                else
                                {
                                    frm.Top = 10;
                                }
                                if (Convert.ToInt32(arrWidth[2]) > 200)
                                {
                                    frm.Width = Convert.ToInt32(arrWidth[2]);
                                }
                                else
                                {
                                    frm.Width = 200;
                                }
                                if (Convert.ToInt32(arrWidth[3]) > 0)
                                {
                                    frm.Height = Convert.ToInt32(arrWidth[3]);
                                }
                                else
                                {
                                    frm.Height = 200;
                                }
                            }
                        }
                        DataRow drWinVar = dt.Rows.Find("WinVar");
                        // A WinVar row saved with empty fields gives six empty strings, not an
                        // empty array. Callers check the content of each field, not just the
                        // length.
                        if (drWinVar != null)
                        {
                            // These six fields match the order written by SaveDataGridViewConfig:
                            // account, market, query type, order condition, area code, broadcast
                            // order.
                            vars = drWinVar["Width"].ToString().Split(',');
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.ReadWinConfig:" + e.Message);
            }
        }

        /// <summary>
        /// Fills visible, index and width from the row named colname. On false, the refs keep their
        /// incoming values, except that a failure partway, such as an unparsable Index, leaves
        /// visible already set.
        /// </summary>
        public static bool ReadDataGridViewConfig(DataTable DT, string colname, ref bool visible, ref int index,ref int width)
        {
            try
            {
                // An empty table skips Find, which would otherwise throw on a table with no key.
                if (DT.Rows.Count > 0)
                {
                    DataRow dr = DT.Rows.Find(colname);
                    if (dr != null)
                    {
                        // The saved Visible text is "True" or "False", which Convert.ToBoolean
                        // reads back.
                        visible = Convert.ToBoolean(dr["Visible"]);
                        // Index and Width come back as text from ReadXml's inferred schema, and
                        // Convert.ToInt32 parses them.
                        index = Convert.ToInt32(dr["Index"]);
						width = Convert.ToInt32(dr["Width"]);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.ReadDataGridViewConfig(5):" + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Same lookup as ReadDataGridViewConfig, plus the three font fields, which exist only in
        /// files written by SaveDataGridViewConfig_EX. For an older file, the throw at FontSize
        /// comes after visible, index and width are already assigned.
        /// </summary>
        public static bool ReadDataGridViewConfig_EX(DataTable DT, string colname, ref bool visible, ref int index, ref int width, ref int fontSize, ref string fontName, ref string fontStyle)
        {
            try
            {
                if (DT.Rows.Count > 0)
                {
                    DataRow dr = DT.Rows.Find(colname);
                    if (dr != null)
                    {
                        visible = Convert.ToBoolean(dr["Visible"]);
                        index = Convert.ToInt32(dr["Index"]);
                        width = Convert.ToInt32(dr["Width"]);
                        fontSize = Convert.ToInt32(dr["FontSize"]);
                        fontName = Convert.ToString(dr["FontName"]);
                        fontStyle = Convert.ToString(dr["FontStyle"]);

                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.ReadDataGridViewConfig_EX(5):" + e.Message);
            }
            return false;
        }
        public static bool ReadDataGridViewVisibleConfig(DataTable DT, string colname)
        {
            try
            {
                if (DT.Rows.Count > 0)
                {
                    DataRow dr = DT.Rows.Find(colname);
                    if (dr != null)
                    {
                        return Convert.ToBoolean(dr["Visible"]);
                    }
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.ReadDataGridViewVisibleConfig:" + e.Message);
            }
            // A column with no saved row, or an unreadable saved row, is treated as visible.
            return true;
        }
        /// <summary>
        /// <para>設定DataGridView的欄位屬性</para>
        /// </summary>
        /// <param name="DTconfig">設定檔</param>
        /// <param name="dgv">要設定的dgv</param>
        public static void SetDataGridViewConfig(DataTable DTconfig,ref DataGridView dgv)
        {
            try
            {
                // A table from ReadConfig for a missing file has no rows, so the method returns
                // here and the grid keeps its current layout.
                if (DTconfig.Rows.Count <= 0)
                {
                    return;
                }
				string colname ="";  
                int index = 0;
                int width = 0;
                bool visible = false;

				// fontsize starts at 8, but the first successful read overwrites it, so that start
				// value never reaches a Font.
				int fontsize = 8;
				string fontname = "";
				string fontstyle = "";

                // Rows are applied in file order, which the save methods write by display index.
                // DisplayIndex values are therefore assigned from left to right.
                for (int i = 0; i < DTconfig.Rows.Count; i++)
                {
					DataRow dr = DTconfig.Rows[i];
					colname = dr["Name"].ToString();
					// The WinVar and WinSize rows share the table with column rows and are skipped
					// here.
					if (colname != "WinVar" && colname != "WinSize")
					{
						// Every column row sets the grid-wide header and cell font, so the last
						// matching row decides the font. Files saved without font columns make
						// this read throw. The catch then stops the whole loop.
						if (Function.ReadDataGridViewConfig_EX(DTconfig, colname, ref visible, ref index, ref width, ref fontsize, ref fontname, ref fontstyle) == true)
						{
							// Saved columns that no longer exist in the grid are skipped, and grid
							// columns with no saved row keep their current settings.
							if (dgv.Columns.Contains(colname))
							{
								dgv.Columns[colname].Width = width;
								dgv.Columns[colname].DisplayIndex = index;
								dgv.Columns[colname].Visible = visible;

                                // The header font is capped at DGVHeaderSize points, while the
                                // body cells use the stored size.
                                if (fontsize >= DGVHeaderSize)
                                {
                                    dgv.ColumnHeadersDefaultCellStyle.Font = new Font(fontname, DGVHeaderSize, Function.GetFontStyle(fontstyle));
                                }
                                else
                                {
                                    dgv.ColumnHeadersDefaultCellStyle.Font = new Font(fontname, fontsize, Function.GetFontStyle(fontstyle));
                                }
                                // The cells use the stored size even above DGVHeaderSize. For a
                                // stored 12 with the cap at 10, headers get 10 and cells 12.
                                dgv.DefaultCellStyle.Font = new Font(fontname, fontsize, Function.GetFontStyle(fontstyle));
							}
						}
					}
                }

            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SetDataGridViewConfig:" + e.Message);
            }
        }
        /// <summary>
        /// Expects the mixed-case names from FontStyle.ToString(), as written by
        /// SaveDataGridViewConfig_EX callers. GetFont instead expects the upper-cased text that
        /// SaveConfig writes, so the two cannot read each other's values.
        /// </summary>
        public static System.Drawing.FontStyle GetFontStyle(string aStyle)
        {
            // Only exact single-style names are recognised. Combined or upper-case names become
            // Regular.
            if (aStyle == "Regular")
            {
                return System.Drawing.FontStyle.Regular;
            }
            else if (aStyle == "Bold")
            {
                return System.Drawing.FontStyle.Bold;
            }
            else if (aStyle == "Italic")
            {
                return System.Drawing.FontStyle.Italic;
            }
            else if (aStyle == "Strikeout")
            {
                return System.Drawing.FontStyle.Strikeout;
            }
            else if (aStyle == "Underline")
            {
                return System.Drawing.FontStyle.Underline;
            }
            else
            {
                return System.Drawing.FontStyle.Regular;
            }
        }

        /// <summary>
        /// Same column placement as the DataGridView overload, but without fonts and through
        /// ReadDataGridViewConfig. It therefore also reads files saved without font columns.
        /// </summary>
        public static void SetDataGridViewConfig(DataTable DTconfig, ref LanverelDataGridView dgv)
        {
            try
            {
                if (DTconfig.Rows.Count <= 0)
                {
                    return;
                }
                string colname = "";
                int index = 0;
                int width = 0;
                bool visible = false;

                for (int i = 0; i < DTconfig.Rows.Count; i++)
                {
                    DataRow dr = DTconfig.Rows[i];
                    colname = dr["Name"].ToString();
                    if (colname != "WinVar" && colname != "WinSize")
                    {
                        if (Function.ReadDataGridViewConfig(DTconfig, colname, ref visible, ref index, ref width) == true)
                        {
                            if (dgv.Columns.Contains(colname))
                            {
                                dgv.Columns[colname].Width = width;
                                dgv.Columns[colname].DisplayIndex = index;
                                dgv.Columns[colname].Visible = visible;
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.SetDataGridViewConfig:" + e.Message);
            }
        }
        /// <summary>
        /// Applies rows holding Name, DisplayIndex and Visible to the matching grid columns.
        /// DisplayIndex and Visible are read as text and converted, so the table may hold them as
        /// strings or as typed values.
        /// </summary>
        public static void ColumnSettingCallBack(DataTable dtSetting, ref DataGridView dgv)
        {
            try
            {
                if (dtSetting == null)
                {
                    return;
                }
                // Rows are applied in ascending DisplayIndex, so each assignment lands in its
                // final position. Assigning out of order would let later moves shift columns
                // already placed.
                DataView dv = new DataView(dtSetting, "", "DisplayIndex", DataViewRowState.CurrentRows);
                string colName;
                foreach (DataRowView dr in dv)
                {
                    colName = dr["Name"].ToString();
                    if (dgv.Columns.Contains(colName))
                    {
                        dgv.Columns[colName].DisplayIndex = Convert.ToInt32(dr["DisplayIndex"].ToString());
                        dgv.Columns[colName].Visible = Convert.ToBoolean(dr["Visible"].ToString());
                    }
                }
                // Mono places a column given an index another column holds by column order instead
                // of moving the others aside. There the columns are moved to the end one by one in
                // the wanted order (Mono takes an index past the last column as the end).
                foreach (DataRowView dr in dv)
                {
                    colName = dr["Name"].ToString();
                    // The rebuild runs only when at least one column ended up away from its
                    // requested index after the first pass. The break stops the outer loop after a
                    // single rebuild.
                    if (dgv.Columns.Contains(colName) && dgv.Columns[colName].DisplayIndex != Convert.ToInt32(dr["DisplayIndex"].ToString()))
                    {
                        foreach (DataRowView row in dv)
                        {
                            if (dgv.Columns.Contains(row["Name"].ToString()))
                                dgv.Columns[row["Name"].ToString()].DisplayIndex = dgv.Columns.Count;
                        }
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.ColumnSettingCallBack:" + e.Message);
            }
        }
        /// <summary>
        /// Unlike the DataGridView overload, there is no second reordering pass here, so columns
        /// keep whatever positions the first pass gives them.
        /// </summary>
        public static void ColumnSettingCallBack(DataTable dtSetting, ref LanverelDataGridView dgv)
        {
            try
            {
                // Unlike the DataGridView overload, a null table here throws, and the exception is
                // only logged.
                DataView dv = new DataView(dtSetting, "", "DisplayIndex", DataViewRowState.CurrentRows);
                string colName;
                foreach (DataRowView dr in dv)
                {
                    colName = dr["Name"].ToString();
                    if (dgv.Columns.Contains(colName))
                    {
                        dgv.Columns[colName].DisplayIndex = Convert.ToInt32(dr["DisplayIndex"].ToString());
                        dgv.Columns[colName].Visible = Convert.ToBoolean(dr["Visible"].ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Function.FillDebugLog("ixsaFen.Function.ColumnSettingCallBack:" + e.Message);
            }
        }

        public static string GetFutCode(string comid, string YM)
        {
            // A YM shorter than six characters gives an empty code.
            if (YM.Length < 6)
            {
                return "";
            }
            // The result is the commodity ID, a dash, the month letter and a two-digit year. For
            // example, "TXF" with "202406" gives "TXF-M24". An unrecognised month adds no letter.
            string strFutCode = comid + "-";
            string year = YM.Substring(0, 4);
            string _month = YM.Substring(4, 2);
            // Months use the twelve-letter futures sequence F, G, H, J, K, M, N, Q, U, V, X, Z,
            // unlike the A to X option letters of MonthDecode.
            switch (_month)
            {
                case "01":
                    strFutCode += "F";
                    break;
                case "02":
                    strFutCode += "G";
                    break;
                case "03":
                    strFutCode += "H";
                    break;
                case "04":
                    strFutCode += "J";
                    break;
                case "05":
                    strFutCode += "K";
                    break;
                case "06":
                    strFutCode += "M";
                    break;
                case "07":
                    strFutCode += "N";
                    break;
                case "08":
                    strFutCode += "Q";
                    break;
                case "09":
                    strFutCode += "U";
                    break;
                case "10":
                    strFutCode += "V";
                    break;
                case "11":
                    strFutCode += "X";
                    break;
                case "12":
                    strFutCode += "Z";
                    break;
            }
            strFutCode += year.Substring(2, 2);
            return strFutCode;
        }

        /// <summary>
        /// Defines the schema for saved per-form settings, one row per form. ReadConfig(DataSet,
        /// int, string) looks up rows of this shape by form number and name and copies them into a
        /// Hashtable.
        /// </summary>
        public static DataTable FormPosit()
        {
            DataTable FormPosit = new DataTable();
            FormPosit.Columns.Add("FormNo", Type.GetType("System.Int32"));
            // The second key column holds the form name that ReadConfig(DataSet, int, string)
            // passes as FrmName. Lookups are case-sensitive because of the CaseSensitive flag
            // below.
            FormPosit.Columns.Add("FromType", Type.GetType("System.String"));
            FormPosit.Columns.Add("ComID", Type.GetType("System.String"));
            FormPosit.Columns.Add("ActNo", Type.GetType("System.String"));
            FormPosit.Columns.Add("Market", Type.GetType("System.String"));
            FormPosit.Columns.Add("Left", Type.GetType("System.Int32"));
            FormPosit.Columns.Add("Top", Type.GetType("System.Int32"));
            FormPosit.Columns.Add("Width", Type.GetType("System.Int32"));
            FormPosit.Columns.Add("Height", Type.GetType("System.Int32"));
            FormPosit.Columns.Add("TabIndex", Type.GetType("System.Int32"));
            FormPosit.Columns.Add("OrderCondition", Type.GetType("System.String"));
            FormPosit.Columns.Add("QueryStatus", Type.GetType("System.String"));
            FormPosit.Columns.Add("BoardcastOrder", Type.GetType("System.String"));
            FormPosit.Columns.Add("TractMarketPrice", Type.GetType("System.String"));
            FormPosit.Columns.Add("BS", Type.GetType("System.String"));
            FormPosit.Columns.Add("BetterPoint", Type.GetType("System.String"));
            FormPosit.Columns.Add("ClearPrice", Type.GetType("System.String"));
            FormPosit.Columns.Add("EnterKB", Type.GetType("System.String"));
            FormPosit.Columns.Add("MultiOpt", Type.GetType("System.String"));
            FormPosit.Columns.Add("OptMultiBS", Type.GetType("System.String"));
            FormPosit.Columns.Add("Strategy", Type.GetType("System.String"));
            FormPosit.Columns.Add("PositionEffect", Type.GetType("System.String"));
            FormPosit.Columns.Add("OrderQty", Type.GetType("System.Int32"));
            // MIT, TopMost and CmdLock are Boolean, so ReadConfig's ToString gives "True" or
            // "False", which is the text SetMIT compares against.
            FormPosit.Columns.Add("MIT", Type.GetType("System.Boolean"));
            FormPosit.Columns.Add("MITKind", Type.GetType("System.String"));
            FormPosit.Columns.Add("MITComm", Type.GetType("System.String"));
            FormPosit.Columns.Add("MITShift", Type.GetType("System.Double"));
            FormPosit.Columns.Add("ComYM", Type.GetType("System.String"));
            FormPosit.Columns.Add("ComCP", Type.GetType("System.String"));
            FormPosit.Columns.Add("ComStrikePrice", Type.GetType("System.String"));
            FormPosit.Columns.Add("HotCommodity1", Type.GetType("System.String"));
            FormPosit.Columns.Add("HotCommodity2", Type.GetType("System.String"));
            FormPosit.Columns.Add("HotCommodity3", Type.GetType("System.String"));
            FormPosit.Columns.Add("HotCommodityAlias1", Type.GetType("System.String"));
            FormPosit.Columns.Add("HotCommodityAlias2", Type.GetType("System.String"));
            FormPosit.Columns.Add("HotCommodityAlias3", Type.GetType("System.String"));
            FormPosit.Columns.Add("TopMost", Type.GetType("System.Boolean"));
            FormPosit.Columns.Add("AreaCode", Type.GetType("System.String"));
            FormPosit.Columns.Add("InfoFlag", Type.GetType("System.Int32"));
            FormPosit.Columns.Add("TailFlag", Type.GetType("System.Int32"));
            FormPosit.Columns.Add("CmdLock", Type.GetType("System.Boolean"));
            FormPosit.CaseSensitive = true;
            FormPosit.TableName = "FormPosit";
            // One saved position is allowed per form number and form type.
            FormPosit.PrimaryKey = new DataColumn[2] { FormPosit.Columns["FormNo"], FormPosit.Columns["FromType"] };
            return FormPosit;
        }
        /// <summary>
        /// Returns settings for one form in a fixed order of preference: the matching FormPosit row
        /// marked From=App, otherwise the TradeBox.xml pairs marked From=User, otherwise an empty
        /// table.
        /// </summary>
        public static Hashtable ReadConfig(DataSet DS, int FormNo, string FrmName)
        {
            Hashtable HT = new Hashtable();
            try
            {
                if (DS.Tables.Count > 0)
                {
                    // Only the first table of the DataSet is searched, so the FormPosit rows must
                    // be in table 0.
                    DataTable DT = DS.Tables[0];
                    // The key is (FormNo, FromType). This depends on the table having the primary
                    // key set in FormPosit; otherwise Find throws.
                    DataRow dr = DT.Rows.Find(new object[2] { FormNo, FrmName });
                    if (dr != null)
                    {
                        // "From" tells SetFormLocation(Hashtable, Form) where the values came
                        // from. "App" values are used as stored, while "User" values from
                        // TradeBox.xml are shifted by 5 pixels.
                        HT.Add("From", "App");
                        // Every value is stored as text, so readers such as SetUDQty and
                        // SetFormLocation(Hashtable, Form) parse them after an as string cast.
                        HT.Add("Top", dr["Top"].ToString());
                        HT.Add("Left", dr["Left"].ToString());
                        HT.Add("Width", dr["Width"].ToString());
                        HT.Add("Height", dr["Height"].ToString());
                        // A DataRow indexer returns DBNull, not null, for a missing value, so
                        // these checks do not pick the fallback. DBNull.ToString() gives an empty
                        // string instead.
                        HT.Add("ActNo", dr["ActNo"] == null ? "" : dr["ActNo"].ToString());
                        HT.Add("QueryStatus", dr["QueryStatus"] == null ? "" : dr["QueryStatus"].ToString());
                        HT.Add("BoardcastOrder", dr["BoardcastOrder"] == null ? "" : dr["BoardcastOrder"].ToString());
                        HT.Add("BS", dr["BS"] == null ? "" : dr["BS"].ToString());
                        HT.Add("TractMarketPrice", dr["TractMarketPrice"] == null ? "Y" : dr["TractMarketPrice"].ToString());
                        HT.Add("BetterPoint", dr["BetterPoint"] == null ? "0" : dr["BetterPoint"].ToString());
                        HT.Add("ClearPrice", dr["ClearPrice"] == null ? "" : dr["ClearPrice"].ToString());
                        HT.Add("EnterKB", dr["EnterKB"] == null ? "" : dr["EnterKB"].ToString());
                        HT.Add("MultiOpt", dr["MultiOpt"] == null ? "" : dr["MultiOpt"].ToString());
                        HT.Add("OptMultiBS", dr["OptMultiBS"] == null ? "" : dr["OptMultiBS"].ToString());
                        HT.Add("Strategy", dr["Strategy"] == null ? "" : dr["Strategy"].ToString());
                        HT.Add("OrderCondition", dr["OrderCondition"] == null ? "" : dr["OrderCondition"].ToString());
                        HT.Add("ComID", dr["ComID"] == null ? "" : dr["ComID"].ToString());
                        HT.Add("Market", dr["Market"] == null ? "" : dr["Market"].ToString());
                        HT.Add("OrderQty", dr["OrderQty"] == null ? "" : dr["OrderQty"].ToString());
                        HT.Add("PositionEffect", dr["PositionEffect"] == null ? "" : dr["PositionEffect"].ToString());
                        HT.Add("ComYM", dr["ComYM"] == null ? "" : dr["ComYM"].ToString());
                        HT.Add("ComCP", dr["ComCP"] == null ? "" : dr["ComCP"].ToString());
                        HT.Add("ComStrikePrice", dr["ComStrikePrice"] == null ? "" : dr["ComStrikePrice"].ToString());
                        HT.Add("MIT", dr["MIT"] == null ? "" : dr["MIT"].ToString());
                        HT.Add("MITKind", dr["MITKind"] == null ? "" : dr["MITKind"].ToString());
                        HT.Add("MITComm", dr["MITComm"] == null ? "" : dr["MITComm"].ToString());
                        HT.Add("MITShift", dr["MITShift"] == null ? "" : dr["MITShift"].ToString());
                        HT.Add("TabIndex", dr["TabIndex"] == null ? "" : dr["TabIndex"].ToString());
                        HT.Add("HotCommodity1", dr["HotCommodity1"] == null ? "" : dr["HotCommodity1"].ToString());
                        HT.Add("HotCommodity2", dr["HotCommodity2"] == null ? "" : dr["HotCommodity2"].ToString());
                        HT.Add("HotCommodity3", dr["HotCommodity3"] == null ? "" : dr["HotCommodity3"].ToString());
                        HT.Add("HotCommodityAlias1", dr["HotCommodityAlias1"] == null ? "" : dr["HotCommodityAlias1"].ToString());
                        HT.Add("HotCommodityAlias2", dr["HotCommodityAlias2"] == null ? "" : dr["HotCommodityAlias2"].ToString());
                        HT.Add("HotCommodityAlias3", dr["HotCommodityAlias3"] == null ? "" : dr["HotCommodityAlias3"].ToString());
                        HT.Add("TopMost", dr["TopMost"] == null ? "" : dr["TopMost"].ToString());
                        HT.Add("TailFlag", dr["TailFlag"] == null ? "" : dr["TailFlag"].ToString());
                        HT.Add("InfoFlag", dr["InfoFlag"] == null ? "" : dr["InfoFlag"].ToString());
                        HT.Add("CmdLock", dr["CmdLock"] == null ? "" : dr["CmdLock"].ToString());
                        // Returning here stops the TradeBox.xml fallback from mixing its values
                        // into a matched form's settings.
                        return HT;
                    }
                }

                // When no saved form row exists, the shared TradeBox.xml settings are used
                // instead.
                DataTable dtb = Function.ReadTradeBoxConfig("TradeBox.xml");
                // A missing TradeBox.xml gives an empty table, so HT stays empty and every
                // Contains check by the callers fails.
                if (dtb.Rows.Count > 0)
                {
                    HT.Add("From", "User");
                    // A TradeBox.xml row named From would collide with the key added above.
                    // Hashtable.Add then throws, the catch logs it, and the keys added so far are
                    // still returned.
                    foreach (DataRow dRow in dtb.Rows)
                    {
                        // The Top and Left here come from SaveTradeBoxConfig, which stores PosX
                        // under "Top" and PosY under "Left".
                        HT.Add(dRow["Name"].ToString(), dRow["Value"].ToString());
                    }
                }
            }
            catch (Exception e)
            {
                FillDebugLog("Function.ReadConfig:" + e.Message);
            }
            return HT;
        }
        /// <summary>
        /// SelectedValue is matched against the combo box's ValueMember, so the saved ActNo must
        /// equal that member's value for an account.
        /// </summary>
        public static void SetCboAccount(Hashtable HT, ref ComboBox cboAccounts)
        {
            try
            {
                if (HT.Contains("ActNo"))
                {
                    cboAccounts.SelectedValue = HT["ActNo"] as string;
                    if (cboAccounts.SelectedValue == null)
                    {
                        // An account not in the list falls back to the first entry. An empty list
                        // throws here and is logged.
                        cboAccounts.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception e)
            {
                FillDebugLog("Function.SetCboAccount:" + e.Message);
            }
        }
        /// <summary>
        /// Runs only when OrderQty is present. With the key missing, the control keeps the value it
        /// already had.
        /// </summary>
        public static void SetUDQty(Hashtable HT, ref NumericUpDown upQty)
        {
            try
            {
                if (HT.Contains("OrderQty"))
                {
                    // A value is reset to 1 before parsing, so an unparsable saved quantity gives
                    // 1. A number outside the control's range throws and is logged.
                    upQty.Value = 1;
                    int iQty=1;
                    if (int.TryParse(HT["OrderQty"] as string, out iQty))
                    {
                        upQty.Value = iQty;
                    }
                }
            }
            catch (Exception e)
            {
                FillDebugLog("Function.SetUDQty:" + e.Message);
            }
        }
        /// <summary>
        /// The text compared comes from ReadConfig: "True" or "False" from a FormPosit Boolean
        /// column, or the raw string from TradeBox.xml.
        /// </summary>
        public static void SetMIT(Hashtable HT, ref CheckBox chkMITT)
        {
            try
            {
                if (HT.Contains("MIT"))
                {
                    // Only the exact text "True" checks the box. Nothing here ever unchecks it.
                    if ((string)HT["MIT"] == "True")
                    {
                        chkMITT.Checked = true;
                    }
                }
            }
            catch (Exception e)
            {
                FillDebugLog("Function.SetMIT:" + e.Message);
            }
        }

        /// <summary>
        /// Builds the combo list from the product names that tfcom reports: an optional "All"
        /// entry, then one featured entry, then every product of the requested type whose product
        /// base has ContractType '1'. Each entry uses the product name as both its text and its
        /// value.
        /// </summary>
        public static void FillCommodityToComboBox(ref Smart.TaiFexCom tfcom, ComboBox cbo, char comType, bool addAll)
        {
            try
            {
                List<string> productList = new List<string>();
                productList = tfcom.GetProcuctBaseList();
                ArrayList DataSourceList = new ArrayList();
                if (addAll == true)
                {
                    // The "All" entry uses the same text for display and value, so callers compare
                    // SelectedValue with "All".
                    DataSourceList.Add(new GenericList<string, string>("All", "All"));
                }
                string strCom = "";
                string ComID = "";
                Package.PT01801 data = null;
                for (int i = 0; i < productList.Count; i++)
                {
                    strCom = productList[i].ToString();
                    // The first three characters of each product name are its commodity ID. A name
                    // shorter than three characters throws and ends the fill.
                    ComID = strCom.Substring(0, 3);
                    // The first TXF or TXO entry is placed at the top of the list. It can appear
                    // again in the main loop below.
                    if (comType == 'F' && ComID == "TXF")
                    {
                        DataSourceList.Add(new GenericList<string, string>(strCom, strCom));
                        break;
                    }
                    else if (comType == 'O' && ComID == "TXO")
                    {
                        DataSourceList.Add(new GenericList<string, string>(strCom, strCom));
                        break;
                    }
                }
                for (int i = 0; i < productList.Count; i++)
                {
                    strCom = productList[i].ToString();
                    ComID = strCom.Substring(0, 3);
                    // The product base is fetched by the three-character ID, so names sharing an
                    // ID share the same type test.
                    data = tfcom.GetProductBase(ComID);
                    // Only products of the requested type and with ContractType '1' are listed.
                    if (data.ComType == comType && data.ContractType == '1')
                    {
                        DataSourceList.Add(new GenericList<string, string>(strCom, strCom));
                    }
                }
                // Binding uses the member names "value" and "text", so they must match the
                // properties of the list items.
                cbo.DataSource = DataSourceList;
                cbo.ValueMember = "value";
                cbo.DisplayMember = "text";
            }
            catch (Exception e)
            {
                FillDebugLog("ixsaFen.Function.FillAccountToComboBox:" + e.Message);

            }
        }
        /// <summary>
        /// <para>取得Font</para>
        /// </summary>
        public static System.Drawing.Font GetFont(float fontSize, string fontName, string fontstyle)
        {
            // The regular font is built first, so it is the result whenever no style test below
            // matches.
            System.Drawing.Font f = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular);
            try
            {
                // The style is compared with the upper-case names that SaveConfig writes with
                // ToUpper. Mixed-case input falls back to Regular.
                if (fontstyle == System.Drawing.FontStyle.Bold.ToString().ToUpper())
                {
                    f = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Bold);
                }
                else if (fontstyle == System.Drawing.FontStyle.Italic.ToString().ToUpper())
                {
                    f = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Italic);
                }
                else if (fontstyle.Contains(System.Drawing.FontStyle.Bold.ToString().ToUpper()) && fontstyle.Contains(System.Drawing.FontStyle.Italic.ToString().ToUpper()))
                {
                    // Combined text such as "BOLD, ITALIC", from ToString of Bold | Italic
                    // upper-cased, fails the two exact tests and reaches this Contains check,
                    // giving bold italic.
                    f = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold);
                }
                return f;
            }
            catch (Exception)
            {
                // A null style string throws at the Contains test and lands here, again giving a
                // regular font.
                f = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular);
            }
            return f;
        }

        public static string GetForeignCommodityDisplayPrice(double price, int denominator)
        {
            // Without a fraction denominator, the price is shown with group separators and up to
            // six decimals, for example 1234.5 as "1,234.5" in a culture using those separators.
            string disPrice = price.ToString("#,##0.######");
            try
            {
                //電子盤用8碼double傳送, 分號前面為價格, 後面為分母
                if (price > 0 && denominator > 1)
                {
                    // The value is worked in decimal so that splitting off the fraction does not
                    // pick up binary noise from the double.
                    decimal I = Convert.ToDecimal(price);
                    decimal P = Math.Truncate(Convert.ToDecimal(I));
                    decimal D = I - P;
                    // len is the digit count of the denominator, so 32 gives 2 and 128 gives 3.
                    // The numerator text is padded to that width.
                    int len = denominator.ToString().Length;
                    // The digits after the point are the numerator of the fraction, right-padded
                    // to the width of the denominator. For example, price 100.16 with denominator
                    // 32 shows "100.16", and 100.5 shows "100.50". A zero fraction turns "0" into
                    // "0" padded, so it shows "100.00".
                    disPrice = Convert.ToInt32(P).ToString() + '.' +D.ToString().Replace("0.","").PadRight(len,'0');
                }
            }
            catch (Exception e)
            {
                FillDebugLog("ixsaFen.Function.GetForeignCommodityDisplayPrice:" + e.Message);
            }
            return disPrice;
        }
        /// <summary>
        /// Works in the opposite direction from GetForeignCommodityDisplayPrice. It turns the
        /// whole-plus-numerator form into a count of fraction units, which CalPrtLos subtracts.
        /// </summary>
        public static double GetForeignCommodityDecimalPrice(double price, int denominator)
        {
            decimal disPrice = Convert.ToDecimal(price);
            try
            {
                //電子盤用8碼double傳送, 分號前面為價格, 後面為分母
                if (price > 0 && denominator > 1)
                {
                    // The integer part counts whole price units. The fractional digits hold the
                    // numerator of a fraction over the denominator.
                    decimal fPrice = Math.Truncate(disPrice); //前面的價格
                    decimal aPrice = disPrice - fPrice;
                    int len = denominator.ToString().Length;
                    // The fractional digits are scaled by 10^(number of digits in the denominator)
                    // to recover the numerator. For example, denominator 32 has 2 digits, so .16 ×
                    // 100 = 16.
                    decimal bPrice = aPrice * Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(len)));
                    // The result is the price in fractional units, which puts it on one linear
                    // scale. For example, 100.16 at a denominator of 32 gives 100 × 32 + 16 =
                    // 3216. With a denominator of 1 or less, or a price of 0 or less, the price
                    // comes back unchanged.
                    disPrice = fPrice * denominator + bPrice;
                }
            }
            catch (Exception e)
            {
                FillDebugLog("ixsaFen.Function.GetForeignCommodityDisplayPrice:" + e.Message);
            }
            return Convert.ToDouble(disPrice);
        }

        public static double GetForeignCommodityAveragePrice(string areaCode,double totalAmount, int totalqty, int denominator)
        {
            // digit fixes the plain average at four decimals. For example, 301 / 3 gives 100.3333.
            int digit = 4;
            // The rounded total divided by quantity is the result whenever the denominator is 1 or
            // less, or when the fractional split below throws. A zero quantity gives an infinite
            // or NaN double here rather than an exception.
            double avgPrice = Math.Round(totalAmount / totalqty, digit);
            try
            {
                if (denominator > 1)
                {
                    // This is the whole-price part of the average, in units of the full price. For
                    // example, a total of 2 contracts × (100 × 32 + 16) = 6432 with a denominator
                    // of 32 gives Truncate(6432 / 32 / 2) = 100.
                    decimal p1 = Convert.ToDecimal(Math.Truncate(totalAmount / denominator / totalqty));
                    // This is the average fractional count left after the whole part. With the
                    // same numbers, (6432 − 100 × 32 × 2) / 2 = 16, so the numerator is 16 of 32.
                    decimal p2 = (Convert.ToDecimal(totalAmount) - p1 * denominator * totalqty) / totalqty;
                    int len = denominator.ToString().Length;
                    decimal p21 = Math.Truncate(p2);
                    decimal p22 = p2 - p21;
                    // The sub-unit remainder of the numerator is kept as its decimal digits only,
                    // without the leading "0.". A zero remainder adds nothing.
                    string p23 = (p22 == 0) ? "" : p22.ToString().Replace("0.", "");
                    if (p23.Length > 2)
                    {
                        // At most two extra digits of the sub-unit remainder are kept. The
                        // remainder is truncated, not rounded.
                        p23 = p23.Substring(0, 2);
                    }
                    // The numerator is left-padded to the width of the denominator, so 16 of 32
                    // becomes "100.16" and 5 of 32 becomes "100.05". This must match the layout
                    // produced by GetForeignCommodityDisplayPrice.
                    string tmp = p1.ToString() + "." + (p21.ToString().PadLeft(len, '0')) + p23;
                    avgPrice = Convert.ToDouble(tmp);
                }
            }
            catch (Exception e)
            {

                FillDebugLog("ixsaFen.Function.SetForeignCommodityAveragePrice:" + e.Message);
            }
            return avgPrice;
        }

        /// <summary>
        /// Profit or loss = price difference in ticks × quantity × tickValue. For example, a buy of
        /// 2 at 100 with a quote of 103 and a tickValue of 50 gives 3 × 2 × 50 = 300.
        /// </summary>
        public static double CalPrtLos(string currency, string bs, int qty, double price, double quote, double tickValue, int denominator)
        {
            double val = 0;
            try
            {

                // Fractional-denominator prices are first turned into linear tick counts.
                // Subtracting the raw displayed values would mix numerators with decimals: 100.31
                // − 100.16 is not 15/32 in decimal form.
                decimal p = Convert.ToDecimal(denominator > 1 ? GetForeignCommodityDecimalPrice(price, denominator) : price);
                decimal q = Convert.ToDecimal(denominator > 1 ? GetForeignCommodityDecimalPrice(quote, denominator) : quote);
                // A buy profits when the quote rises above the entry price. Any side other than
                // "B" is treated as a sell.
                decimal k = (bs == "B") ? (q - p) : (p - q);
                // Currency codes are compared exactly, so a lower-case "ntd" gets two decimals,
                // not whole-unit rounding.
                if (currency == "NTD" || currency == "JPY")
                {
                    // Results in NTD and JPY are rounded to whole units. All other currencies keep
                    // two decimals. On any exception the result is 0.
                    val = Math.Round(Convert.ToDouble(k) * qty * tickValue);
                }
                else
                {
                    val = Math.Round(Convert.ToDouble(k) * qty * tickValue, 2);
                }
            }
            catch (Exception e)
            {
                FillDebugLog("ixsaFen.Function.CalPrtLos:" + e.Message);
            }
            return val;
        }
        /// <summary>
        /// <para>委託資料列</para>
        /// </summary>
        public static DataTable OrderTable(string tableName)
        {
            // Each call returns a new empty table, so callers can keep several order lists with
            // the same schema under different table names.
            DataTable tmpDT = new DataTable();
            tmpDT.Columns.Add("TradeDate", Type.GetType("System.String"));
            tmpDT.Columns.Add("Company", Type.GetType("System.String"));
            tmpDT.Columns.Add("ActNo", Type.GetType("System.String"));
            tmpDT.Columns.Add("ActName", Type.GetType("System.String"));
            tmpDT.Columns.Add("OrderNo", Type.GetType("System.String"));
            tmpDT.Columns.Add("CliOrderNo", Type.GetType("System.String"));
            tmpDT.Columns.Add("NetNo", Type.GetType("System.String"));
            tmpDT.Columns.Add("ReqId", Type.GetType("System.String"));
            tmpDT.Columns.Add("Sel", Type.GetType("System.Boolean"));
            // New rows default to unselected, and these defaults fill columns left unset when rows
            // are added.
            tmpDT.Columns["Sel"].DefaultValue = false;
            tmpDT.Columns.Add("ComID", Type.GetType("System.String"));
            tmpDT.Columns.Add("ComView", Type.GetType("System.String"));
            tmpDT.Columns.Add("ComName", Type.GetType("System.String"));
            tmpDT.Columns.Add("ComYM", Type.GetType("System.String"));
            tmpDT.Columns.Add("ComYM2", Type.GetType("System.String"));
            // Strike and prices are Double here, while MatchTable uses Decimal for the same
            // fields. Values copied between the two are converted on assignment.
            tmpDT.Columns.Add("ComStrikePrice", Type.GetType("System.Double"));
            tmpDT.Columns.Add("ComCP", Type.GetType("System.String"));
            tmpDT.Columns.Add("BS", Type.GetType("System.String"));
            tmpDT.Columns.Add("OrderType", Type.GetType("System.String"));
            tmpDT.Columns.Add("OrderCondition", Type.GetType("System.String"));
            tmpDT.Columns.Add("EffectPosit", Type.GetType("System.String"));
            tmpDT.Columns.Add("Status", Type.GetType("System.String"));
            tmpDT.Columns.Add("TradeTimeCli", Type.GetType("System.String"));
            tmpDT.Columns.Add("ServerTime", Type.GetType("System.String"));
            tmpDT.Columns.Add("OrderTimeEx", Type.GetType("System.String"));
            // Quantity columns are Int32, so SUMDataTable can total them with a filter such as
            // "BS='B'".
            tmpDT.Columns.Add("OrderQty", Type.GetType("System.Int32"));
            tmpDT.Columns.Add("OrderPrice", Type.GetType("System.Double"));
            tmpDT.Columns.Add("MatchPrice", Type.GetType("System.Double"));
            tmpDT.Columns.Add("MatchQty", Type.GetType("System.Int32"));
            tmpDT.Columns.Add("DeleteQty", Type.GetType("System.Int32"));
            tmpDT.Columns.Add("LeaveQty", Type.GetType("System.Int32"));
            tmpDT.Columns.Add("Market", Type.GetType("System.String"));
            tmpDT.Columns.Add("UserDefine", Type.GetType("System.String"));
            tmpDT.Columns.Add("Reduction", Type.GetType("System.String"));
            tmpDT.Columns.Add("Delete", Type.GetType("System.String"));
            tmpDT.Columns.Add("Modify", Type.GetType("System.String"));
            tmpDT.Columns.Add("SendDelete", Type.GetType("System.String"));
            tmpDT.Columns.Add("ErrMsg", Type.GetType("System.String"));
            tmpDT.Columns.Add("ErrCode", Type.GetType("System.String"));
            tmpDT.Columns.Add("DelCode", Type.GetType("System.String"));
            // These defaults make rows added from partial data start with empty text instead of
            // DBNull, and SendDelete starts as "N".
            tmpDT.Columns["Delete"].DefaultValue = "";
            tmpDT.Columns["Reduction"].DefaultValue = "";
            tmpDT.Columns["Modify"].DefaultValue = "";
            tmpDT.Columns["DelCode"].DefaultValue = "";
            tmpDT.Columns["SendDelete"].DefaultValue = "N";
            tmpDT.Columns["ErrMsg"].DefaultValue = "";
            tmpDT.Columns.Add("Trader", Type.GetType("System.String"));
            tmpDT.Columns.Add("Exchange", Type.GetType("System.String"));
            tmpDT.Columns.Add("AreaCode", Type.GetType("System.String"));
            tmpDT.Columns.Add("FCM_Company", Type.GetType("System.String"));
            tmpDT.Columns.Add("FCM_Account", Type.GetType("System.String"));
            tmpDT.Columns.Add("FCM_Source", Type.GetType("System.String"));
            tmpDT.Columns.Add("FCM_Date", Type.GetType("System.String"));
            tmpDT.Columns.Add("FCM_Keyin", Type.GetType("System.String"));
            tmpDT.Columns["FCM_Company"].DefaultValue = "";
            tmpDT.Columns["FCM_Account"].DefaultValue = "";
            tmpDT.Columns["FCM_Source"].DefaultValue = "";
            tmpDT.Columns["FCM_Date"].DefaultValue = "";
            tmpDT.Columns["FCM_Keyin"].DefaultValue = "";
            tmpDT.Columns.Add("DisplayPrice", Type.GetType("System.String"));

            tmpDT.Columns.Add("StopPrice", Type.GetType("System.Double"));
            tmpDT.Columns.Add("MoveLoss", Type.GetType("System.Boolean"));
            tmpDT.Columns.Add("MoveLossTicks", Type.GetType("System.Int32"));
            tmpDT.Columns.Add("MoveLossTriggerByMatchPrice", Type.GetType("System.Boolean"));
            tmpDT.Columns.Add("MoveLossShift", Type.GetType("System.Double"));
            tmpDT.Columns["MoveLoss"].DefaultValue = false;
            tmpDT.Columns["MoveLossTicks"].DefaultValue = 0;
            tmpDT.Columns["MoveLossTriggerByMatchPrice"].DefaultValue = true;
            // The default of 9999 for MoveLossShift is the value these rows start with when no
            // shift has been set.
            tmpDT.Columns["MoveLossShift"].DefaultValue = 9999d;

            tmpDT.Columns.Add("userorder", Type.GetType("System.Boolean"));
            tmpDT.Columns["userorder"].DefaultValue = true;
            
            // CaseSensitive makes Select filters and key lookups treat "b" and "B" as different
            // values.
            tmpDT.CaseSensitive = true;
            tmpDT.TableName = tableName;
            // One order is identified by company, account and order number. Adding a second row
            // with the same three throws.
            tmpDT.PrimaryKey = new DataColumn[3] { tmpDT.Columns["Company"], tmpDT.Columns["ActNo"], tmpDT.Columns["OrderNo"] };
            return tmpDT;
        }
        /// <summary>
        /// <para>成交資料列</para>
        /// </summary>
        public static DataTable MatchTable(string tableName)
        {
            // Fill rows use Decimal for price, strike, fee and tax, unlike the Double columns of
            // OrderTable.
            DataTable tmpDT = new DataTable();
            tmpDT.Columns.Add("TradeDate", Type.GetType("System.String"));
            tmpDT.Columns.Add("Company", Type.GetType("System.String"));
            tmpDT.Columns.Add("ActNo", Type.GetType("System.String"));
            tmpDT.Columns.Add("ActName", Type.GetType("System.String"));
            tmpDT.Columns.Add("OrderNo", Type.GetType("System.String"));
            tmpDT.Columns.Add("MatchNo", Type.GetType("System.String"));
            tmpDT.Columns.Add("Ping", Type.GetType("System.String"));
            tmpDT.Columns.Add("ComID", Type.GetType("System.String"));
            tmpDT.Columns.Add("ComView", Type.GetType("System.String"));
            tmpDT.Columns.Add("ComName", Type.GetType("System.String"));
            tmpDT.Columns.Add("ComYM", Type.GetType("System.String"));
            tmpDT.Columns.Add("ComYM2", Type.GetType("System.String"));
            tmpDT.Columns.Add("ComStrikePrice", Type.GetType("System.Decimal"));
            tmpDT.Columns.Add("ComCP", Type.GetType("System.String"));
            tmpDT.Columns.Add("BS", Type.GetType("System.String"));
            tmpDT.Columns.Add("Qty", Type.GetType("System.Int32"));
            tmpDT.Columns.Add("TotalQty", Type.GetType("System.Int32"));
            tmpDT.Columns.Add("Price", Type.GetType("System.Decimal"));
            tmpDT.Columns.Add("AvgPrice", Type.GetType("System.String"));
            tmpDT.Columns.Add("MatchTime", Type.GetType("System.String"));
            tmpDT.Columns.Add("Market", Type.GetType("System.String"));
            tmpDT.Columns.Add("Fee", Type.GetType("System.Decimal"));
            tmpDT.Columns.Add("Tax", Type.GetType("System.Decimal"));
            tmpDT.Columns.Add("Trader", Type.GetType("System.String"));
            tmpDT.Columns.Add("Exchange", Type.GetType("System.String"));
            tmpDT.Columns.Add("AreaCode", Type.GetType("System.String"));
            tmpDT.Columns.Add("EffectPosit", Type.GetType("System.String"));
            tmpDT.Columns.Add("DisplayPrice", Type.GetType("System.String"));
            tmpDT.Columns.Add("OrderDate", Type.GetType("System.String"));
            tmpDT.CaseSensitive = true;
            tmpDT.TableName = tableName;
            // A fill is keyed by the order, the match number and Ping, so the same match number
            // can appear under different Ping values.
            tmpDT.PrimaryKey = new DataColumn[5] { tmpDT.Columns["Company"], tmpDT.Columns["ActNo"], tmpDT.Columns["OrderNo"], tmpDT.Columns["MatchNo"], tmpDT.Columns["Ping"] };
            return tmpDT;
        }
        /// <summary>
        /// <para>快速鍵委託資料列</para>
        /// </summary>
        public static DataTable ShortKey()
        {
            DataTable tmpDT = new DataTable();
            tmpDT.Columns.Add("Kind", Type.GetType("System.String"));
            tmpDT.Columns.Add("KindText", Type.GetType("System.String"));
            tmpDT.Columns.Add("SKey", Type.GetType("System.String"));
            tmpDT.Columns.Add("ComID", Type.GetType("System.String"));
            tmpDT.Columns.Add("BS", Type.GetType("System.String"));
            tmpDT.Columns.Add("Qty", Type.GetType("System.Int32"));
            tmpDT.Columns.Add("Qty2", Type.GetType("System.Int32"));
            tmpDT.Columns.Add("Price", Type.GetType("System.Double"));
            tmpDT.Columns.Add("Condition", Type.GetType("System.String"));
            tmpDT.Columns.Add("Memo", Type.GetType("System.String"));
            tmpDT.Columns.Add("QtyByTradeBox", Type.GetType("System.Boolean"));
            tmpDT.Columns.Add("PriceKind", Type.GetType("System.String"));
            tmpDT.Columns.Add("StopProfit", Type.GetType("System.String"));
            tmpDT.Columns.Add("StopProfitTick", Type.GetType("System.Int32"));
            tmpDT.Columns.Add("StopLoss", Type.GetType("System.String"));
            tmpDT.Columns.Add("StopLossTick", Type.GetType("System.Int32"));
            tmpDT.Columns.Add("MitOrderKind", Type.GetType("System.String"));
            tmpDT.Columns.Add("MitOrderbyMarket", Type.GetType("System.Boolean"));
            tmpDT.Columns.Add("MitOrderShift", Type.GetType("System.Int32"));
            tmpDT.TableName = "ShortKey";
            // One shortcut entry is allowed per key.
            tmpDT.PrimaryKey = new DataColumn[1] { tmpDT.Columns["SKey"] };
            tmpDT.CaseSensitive = true;
            return tmpDT;
        }
        /// <summary>
        /// <para>特別功能資料列</para>
        /// </summary>
        public static DataTable SpecialFun()
        {
            // The collection initializer calls Columns.Add(name, type) for each pair, in the order
            // listed.
            DataTable tmpDT = new DataTable
            {
                Columns =
	        {
		    { "Voice", Type.GetType( "System.Boolean") },
		    { "KeyFun", Type.GetType( "System.Boolean") },
		    { "Key1", Type.GetType( "System.String") },
		    { "Key2", Type.GetType( "System.String") },
		    { "Key3", Type.GetType( "System.String") },
		    { "Key4", Type.GetType( "System.String") },
		    { "Key5", Type.GetType( "System.String") },
		    { "Key6", Type.GetType( "System.String") },
		    { "Key7", Type.GetType( "System.String") },
		    { "Key8", Type.GetType( "System.String") },
		    { "Key9", Type.GetType( "System.String") },
		    { "Key10", Type.GetType( "System.String") },
		    { "Key11", Type.GetType( "System.String") },
		    { "Key12", Type.GetType( "System.String") },
            { "Rb", Type.GetType( "System.Int32") },
            { "Rs", Type.GetType( "System.Int32") },
            { "Gb", Type.GetType( "System.Int32") },
            { "Gs", Type.GetType( "System.Int32") },
            { "Bb", Type.GetType( "System.Int32") },
            { "Bs", Type.GetType( "System.Int32") },
            { "BSdel", Type.GetType( "System.Boolean") },
            { "AutoReConnect", Type.GetType( "System.Boolean") },
            { "AutoReConnectGap", Type.GetType( "System.Int32") },
            { "Offset", Type.GetType( "System.Boolean") },
            { "OffsetTickNum", Type.GetType( "System.Int32") },
            { "AddKeyForQtyConfirm", Type.GetType( "System.Boolean") },
            { "ChangePriceFuntion", Type.GetType( "System.Boolean") },
            { "DragDropChangePriceFuntion", Type.GetType( "System.Boolean") },
            { "HideModifyPriceLine", Type.GetType( "System.Boolean") },
            { "PositionDisplayMode", Type.GetType( "System.Int16") },
            { "QtyMaximum", Type.GetType( "System.Boolean") },
            { "QtyMaximumNum", Type.GetType( "System.Int32") },
            { "ShowAveragePrice", Type.GetType( "System.Boolean") },
            { "LanverelQtyCumMode", Type.GetType( "System.Boolean") },
            { "ShowMarketQty", Type.GetType( "System.Boolean") },
            { "RealTimePLShow", Type.GetType( "System.Boolean") },
            { "SaveTradeBoxItems", Type.GetType( "System.Boolean") },
            { "QuoteDisplayMode", Type.GetType( "System.Int16") },
            { "OrderReportVoice", Type.GetType( "System.Boolean") },
            { "OrderReportVoicePath", Type.GetType( "System.String") },
            { "DealReportVoicePath", Type.GetType( "System.String") },
            { "AutoCancelMIT", Type.GetType( "System.Boolean") },
            { "AutoCancelMIT_popMessage", Type.GetType( "System.Boolean") },
            { "AutoCancelOrder", Type.GetType( "System.Boolean") },
            { "AutoCancelOrder_popMessage", Type.GetType( "System.Boolean") },

            { "ShowQuantityOfQuoteInTradeBox", Type.GetType( "System.Boolean") },
            { "ShowNetOffsetGLInTradeBox", Type.GetType( "System.Boolean") },
            { "ShowQuantityHotKeyInTradeBox", Type.GetType( "System.Boolean") },
            { "ShowClockInTradeBox", Type.GetType( "System.Boolean") },

            { "DefaultColor", Type.GetType( "System.Boolean") },
            { "ForeColorBidWorking", Type.GetType( "System.Int32") },
            { "BackColorBidWorking", Type.GetType( "System.Int32") },
            { "ForeColorBidFail", Type.GetType( "System.Int32") },
            { "BackColorBidFail", Type.GetType( "System.Int32") },
            { "ForeColorBidAllMatch", Type.GetType( "System.Int32") },
            { "BackColorBidAllMatch", Type.GetType( "System.Int32") },
            { "ForeColorBidAllDelete", Type.GetType( "System.Int32") },
            { "BackColorBidAllDelete", Type.GetType( "System.Int32") },
            { "ForeColorAskWorking", Type.GetType( "System.Int32") },
            { "BackColorAskWorking", Type.GetType( "System.Int32") },
            { "ForeColorAskFail", Type.GetType( "System.Int32") },
            { "BackColorAskFail", Type.GetType( "System.Int32") },
            { "ForeColorAskAllMatch", Type.GetType( "System.Int32") },
            { "BackColorAskAllMatch", Type.GetType( "System.Int32") },
            { "ForeColorAskAllDelete", Type.GetType( "System.Int32") },
            { "BackColorAskAllDelete", Type.GetType( "System.Int32") },
            { "DisconnectVoice", Type.GetType( "System.Boolean") },
            { "DisconnectVoicePath", Type.GetType( "System.String") },
            { "MarketBtnLarge", Type.GetType( "System.Boolean") },
            { "IndexPriceShown", Type.GetType( "System.Boolean") },
            { "FocusPriceShown", Type.GetType( "System.Boolean") },
            { "ComfirmBeforeSendOrder", Type.GetType( "System.Boolean") },
            { "HideWholeDelete", Type.GetType( "System.Boolean") },
            
            {"isCleanOrderBeforeClose", Type.GetType("System.Boolean")},
            {"isNormalMarketOrder", Type.GetType("System.Boolean")},
            
            { "MatchPriceSPMode", Type.GetType( "System.Boolean") },

            { "HomeopathicBackColor", Type.GetType( "System.Int32") },
            { "HomeopathicForeColor", Type.GetType( "System.Int32") },
            { "ContrarianBackColor", Type.GetType( "System.Int32") },
            { "ContrarianForeColor", Type.GetType( "System.Int32") },

            {"PositionMonitorAskBackColor", Type.GetType( "System.Int32") },
            {"PositionMonitorAskForeColor", Type.GetType( "System.Int32") },
            {"PositionMonitorBidBackColor", Type.GetType( "System.Int32") },
            {"PositionMonitorBidForeColor", Type.GetType( "System.Int32") },
            {"PositionMonitorQtyAbs", Type.GetType( "System.Boolean") },

            {"MarketBtnVisible", Type.GetType( "System.Boolean") },
            { "MatchQtyShown", Type.GetType( "System.Boolean") },
            { "RealTimePLShown", Type.GetType( "System.Boolean") },

            {"bMouseMove", Type.GetType( "System.Boolean") }
                ,{"DeleteWithMIT",Type.GetType("System.Boolean")}

            ,{"QtyDisplaytoStopRow", Type.GetType( "System.Boolean") }
            ,{"DifferenceSide", Type.GetType( "System.Boolean") }
            ,{"ShowCbAccount", Type.GetType( "System.Boolean") },

            { "MiddlePriceShift", Type.GetType( "System.Int32") }

            ,{"MITwithBidAsk", Type.GetType( "System.Boolean") }
            ,{"HotKeyNum",Type.GetType("System.Int32") }
            ,{"MarketTick",Type.GetType("System.Int32") }
            ,{"ShowStockFuturesDetail",Type.GetType("System.Boolean") }
            ,{"ShowDerivedPrice",Type.GetType("System.Boolean") }

	    }
            };
            // Only the name and case sensitivity are set. With no primary key, duplicate rows are
            // allowed and lookups must use Select.
            tmpDT.TableName = "SpecialFun";
            tmpDT.CaseSensitive = true;
            return tmpDT;
        }
        /// <summary>
        /// <para>下單樣版設定列</para>
        /// </summary>
        public static DataTable TemplateSetup()
        {
            DataTable TemplateSetup = new DataTable();
            TemplateSetup.Columns.Add("TemplateName", Type.GetType("System.String"));
            TemplateSetup.Columns.Add("IsDefault", Type.GetType("System.String"));
            TemplateSetup.TableName = "Template";
            // TemplateName is the key, so two templates cannot share a name. With CaseSensitive
            // set next, names that differ only in case count as different.
            TemplateSetup.PrimaryKey = new DataColumn[1] { TemplateSetup.Columns["TemplateName"] };
            TemplateSetup.CaseSensitive = true;
            return TemplateSetup;
        }

        public static DataTable TboxQtyControl()
        {
            DataTable TboxQtyControl = new DataTable();
            TboxQtyControl.Columns.Add("Delete", Type.GetType("System.String"));
            TboxQtyControl.Columns.Add("Exchange", Type.GetType("System.String"));
            TboxQtyControl.Columns.Add("Symbol", Type.GetType("System.String"));
            TboxQtyControl.Columns.Add("ComName", Type.GetType("System.String"));
            // Qty is text, not a number, so callers parse it before using it.
            TboxQtyControl.Columns.Add("Qty", Type.GetType("System.String"));
            TboxQtyControl.TableName = "TboxQtyControl";
            // One quantity entry is allowed per exchange and symbol.
            TboxQtyControl.PrimaryKey = new DataColumn[2] { TboxQtyControl.Columns["Exchange"], TboxQtyControl.Columns["Symbol"] };
            return TboxQtyControl;
        }

        public static DataTable FitLossAlert()
        {
            DataTable FitLossAlert = new DataTable();
            FitLossAlert.Columns.Add("FitLossType", Type.GetType("System.String"));
            FitLossAlert.Columns.Add("ValueNum", Type.GetType("System.String"));
            FitLossAlert.TableName = "FitLossAlert";
            // One value is allowed per FitLossType, and ValueNum is stored as text.
            FitLossAlert.PrimaryKey = new DataColumn[1] { FitLossAlert.Columns["FitLossType"]};
            return FitLossAlert;
        }

        public static void InitdgvColumns(ref DataGridView dgv,string ColumnName,string ColumnCName)
        {
            // The grid column name gets the "coulumn_" prefix exactly as written. Lookups must use
            // the same spelling.
            string dgvcolumn = "coulumn_" + ColumnName;
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.ReadOnly = true;
            // The column is read-only, cannot be sorted, and is centred.
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.Name = dgvcolumn;
            column.HeaderText = ColumnCName;
            // The column is added at the end of the grid's column collection, so the order of
            // calls sets the initial column order.
            dgv.Columns.Add(column);
        }

        /// <summary>
        /// Must be called before GetSpreadRules. Without it the SpreadRule table is missing, the
        /// lookup throws, and GetSpreadRules falls back to "EQ".
        /// </summary>
        public static void ReadFspreadRule()
        {
            try
            {
                if (dsProductSpreadRule.Tables.Count <= 0)
                {
                    // The file is read from the current working directory, not the startup path,
                    // and only once per process while the table set is empty.
                    dsProductSpreadRule.ReadXml(@".\" + "ForeignSpreadRules.xml");
                }
            }
            catch (Exception e)
            {
                FillDebugLog("GetSpreadRulesFile : " + e.Message + " " + e.StackTrace);
            }
        }



        public static string GetSpreadRules(string exchange, string comdid)
        {
            try
            {
                // "EQ" is the result when no rule matches or the rules were never loaded.
                string val = "EQ";
                DataRow dr = null;
                // The values are joined straight into the filter text. A quote in exchange or
                // comdid breaks the expression, and the catch returns "EQ".
                DataRow[] rows = dsProductSpreadRule.Tables["SpreadRule"].Select("Exchange='" + exchange + "' and ComID='" + comdid + "'");
                if (rows.Count() <= 0)
                {
                    return val;
                }
                dr = rows[0];
                // When several rows share the exchange and ID, the first match wins and its
                // Contract text is returned as it is.
                return dr["Contract"].ToString();
            }
            catch (Exception e)
            {
                FillDebugLog("GetSpreadRules : " + e.Message + " " + e.StackTrace);
                return "EQ";
            }
        }


        public static decimal GetFactor(string exchange, string cmdid, FactorKind kind,string cmdtype="O")
        {
            //檔案不存在，回傳1
            if (!File.Exists(@".\" + "ForeignFactor.xml") || exchange == "TIMEX")
            {
                // TIMEX always gets 1 for every kind, including the tick kinds, which otherwise
                // default to 0 when no row matches.
                return 1;
            }
            try
            {
                //dataset是空的，讀入檔案
                if (dsProductFactor.Tables.Count <= 0)
                {
                    dsProductFactor.ReadXml(@".\" + "ForeignFactor.xml");
                }
                if (!dsProductFactor.Tables.Contains("FactorSetting"))
                {
                    return 1;
                }

                // NYMEX and COMEX rows are looked up under CME.
                if (exchange == "NYMEX" || exchange == "COMEX")
                {
                    exchange = "CME";
                }
                
                DataRow dr = null;
                // Only rows with the given CmdType match. The default "O" is used when the caller
                // leaves it out.
                DataRow[] rows = dsProductFactor.Tables["FactorSetting"].Select("QuoteCmdID='" + cmdid + "' and Exchange='" + exchange + "' and CmdType='" + cmdtype + "'");
                DataRow[] rowsTrade = dsProductFactor.Tables["FactorSetting"].Select("TradeCmdID='" + cmdid + "' and Exchange='" + exchange + "' and CmdType='" + cmdtype + "'");
                // A match is tried on the quote ID first and then on the trade ID. With no match,
                // tick kinds return 0 and all other kinds return 1.
                if (rows.Count() <= 0 && rowsTrade.Count() <= 0)
                {
                    switch (kind)
                    {
                        case FactorKind.AccountsFactor:
                            return 1;
                        case FactorKind.PriceFactor:
                            return 1;
                        case FactorKind.StrikeFactor:
                            return 1;
                        case FactorKind.DisplayFactor:
                            return 1;
                        case FactorKind.PriceTickUnderFive:
                            return 0;
                        case FactorKind.PriceTickNormal:
                            return 0;

                        default:
                            return 1;
                    }
                }
                // When both ID searches match, the row found by quote ID is used.
                if (rows.Count() > 0)
                {
                    dr = rows[0];
                }
                else
                {
                    dr = rowsTrade[0];
                }
                switch (kind)
                {
                    case FactorKind.AccountsFactor:
                        // AccountsFactor is read from the StrikeFactor column.
                        return Convert.ToDecimal(dr["StrikeFactor"]);
                    case FactorKind.PriceFactor:
                        // Convert.ToDecimal on a DBNull cell throws, and the catch then returns 1
                        // for this kind.
                        return Convert.ToDecimal(dr["PriceFactor"]);
                    case FactorKind.StrikeFactor:
                        return Convert.ToDecimal(dr["StrikeFactor"]);
                    case FactorKind.DisplayFactor:
                        return Convert.ToDecimal(dr["DisplayFactor"]);
                    case FactorKind.PriceTickUnderFive:
                        // An empty tick cell gives 0, the same as a missing row.
                        if (dr["SmallTick"] is DBNull)
                        {
                            return 0;
                        }
                        return Convert.ToDecimal(dr["SmallTick"]);
                    case FactorKind.PriceTickNormal:
                        if (dr["NormalTick"] is DBNull)
                        {
                            return 0;
                        }
                        return Convert.ToDecimal(dr["NormalTick"]);

                    default:
                        return 1;
                }
                
            }
            catch (Exception e)
            {
                FillDebugLog("GetFactor : " + e.Message+' '+e.StackTrace);
                return 1;
            }

        }

        public static SpreadKind GetSpreadKind(string symbol)
        {
            // The kind is read from the symbol text alone. Symbols longer than 13 characters are
            // price spreads when they contain '/', otherwise strangles. Shorter symbols are
            // checked for ':' and then '-', in that order, before defaulting to a time spread.
            if (symbol.Length > 13)
            {
                // For example, a 14-character symbol containing '/' is a price spread, while a
                // 10-character symbol with '/' but no ':' or '-' is a time spread. A null symbol
                // throws at the Length check.
                if (symbol.Contains('/'))
                {
                    return SpreadKind.PriceSpread;
                }
                else
                {
                    return SpreadKind.Strangles;
                }
            }
            else
            {
                if (symbol.Contains(':'))
                {
                    return SpreadKind.Straddles;
                }
                else if (symbol.Contains('-'))
                {
                    return SpreadKind.Reversals;
                }
                else
                {
                    return SpreadKind.TimeSpread;
                }
            }
        }
    }
}
