/*
 * Static helpers for margin data and grids. ConvertMarginObject turns a P001626_2 margin reply
 * into the stcMargins struct. MarginReport forwards such a reply to whatever handlers are attached
 * to the static onMarginRetrun event. The DataGridViewAddColumn overloads add a grid column whose
 * binding name equals its column name; the three shorter overloads only supply defaults (white
 * background, middle-left cells) and delegate to the five-argument version.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Package;

namespace ixsaFen
{
    public class QueryObjects
    {
        /// <summary>
        /// Fields are copied in order. If one conversion throws, the fields already copied stay,
        /// every later one keeps its struct default, and the partly filled struct is still returned
        /// after the error is logged.
        /// </summary>
        static public stcMargins ConvertMarginObject(P001626_2 accounts)
        {
            stcMargins MarginInfo=new stcMargins();
            try
            {
                MarginInfo.Company = accounts.BrokerId;
                MarginInfo.ActNo = accounts.Account;
                MarginInfo.Trader = accounts.Trader;
                MarginInfo.balance = Convert.ToDouble(accounts.balance);
                MarginInfo.BMKTVAL = Convert.ToDouble(accounts.BMKTVAL);
                MarginInfo.CLOSEAMT = Convert.ToDouble(accounts.CLOSEAMT);
                MarginInfo.CreditAMT = Convert.ToDouble(accounts.CreditAMT);
                MarginInfo.CTAXAMT = Convert.ToDouble(accounts.CTAXAMT);
                MarginInfo.Currency = accounts.Currency;
                MarginInfo.DayTradeAMT = Convert.ToDouble(accounts.DayTradeAMT);
                MarginInfo.DWAMT = Convert.ToDouble(accounts.DWAMT);
                MarginInfo.EQUITY = Convert.ToDouble(accounts.EQUITY);
                MarginInfo.EXCESS = Convert.ToDouble(accounts.EXCESS);
                MarginInfo.ExProfit = Convert.ToDouble(accounts.ExProfit);
                MarginInfo.FloatProfit = Convert.ToDouble(accounts.FloatProfit);
                MarginInfo.FULLMTRISK = Convert.ToDouble(accounts.FULLMTRISK);
                MarginInfo.FULLRISK = Convert.ToDouble(accounts.FULLRISK);
                MarginInfo.IAMT = Convert.ToDouble(accounts.IAMT);
                MarginInfo.IPremium = Convert.ToDouble(accounts.IPremium);
                MarginInfo.LASSPRTLOS = Convert.ToDouble(accounts.LASSPRTLOS);
                MarginInfo.LCTDAB = Convert.ToDouble(accounts.LCTDAB);
                MarginInfo.MAMT = Convert.ToDouble(accounts.MAMT);
                MarginInfo.Offset = Convert.ToDouble(accounts.Offset);
                MarginInfo.OffsetAMT = Convert.ToDouble(accounts.OffsetAMT);
                // OPremium and OPREMIUM are distinct members in both types because C# names are
                // case-sensitive, so each is copied separately.
                MarginInfo.OPremium = Convert.ToDouble(accounts.OPremium);
                MarginInfo.OPREMIUM = Convert.ToDouble(accounts.OPREMIUM);
                MarginInfo.ORDAMT = Convert.ToDouble(accounts.ORDAMT);
                MarginInfo.ORDEXCESS = Convert.ToDouble(accounts.ORDEXCESS);
                MarginInfo.ORDIAMT = Convert.ToDouble(accounts.ORDIAMT);
                MarginInfo.ORDMAMT = Convert.ToDouble(accounts.ORDMAMT);
                MarginInfo.ORIGNFEE = Convert.ToDouble(accounts.ORIGNFEE);
                MarginInfo.OSPRTLOS = Convert.ToDouble(accounts.OSPRTLOS);
                MarginInfo.Premium = Convert.ToDouble(accounts.Premium);
                MarginInfo.PRTLOS = Convert.ToDouble(accounts.PRTLOS);
                MarginInfo.PTime = Convert.ToDouble(accounts.PTime);
                MarginInfo.ReductionAMT = Convert.ToDouble(accounts.ReductionAMT);
                MarginInfo.Securities = Convert.ToDouble(accounts.Securities);
                MarginInfo.SecuritiesOffset = Convert.ToDouble(accounts.SecuritiesOffset);
                MarginInfo.SMKTVAL = Convert.ToDouble(accounts.SMKTVAL);
                MarginInfo.TAXAMT = Convert.ToDouble(accounts.TAXAMT);
                MarginInfo.TPREMIUM = Convert.ToDouble(accounts.TPREMIUM);
                MarginInfo.SellVerticalSpread = Convert.ToDouble(accounts.SellVerticalSpread);
                MarginInfo.AddMargin = Convert.ToDouble(accounts.AddMargin);
                MarginInfo.TPRTLOS = Convert.ToDouble(accounts.TPRTLOS);
                MarginInfo.MarginCall1 = Convert.ToDouble(accounts.MarginCall1);
                MarginInfo.ORDAMTNOCN = Convert.ToDouble(accounts.ORDAMTNOCN);
                MarginInfo.WithdrawMnt = Convert.ToDouble(accounts.WithdrawMnt);
            }
            catch(Exception ex)
            {
                Function.FillDebugLog("QueryObjects.ConvertMarginObject:" + ex.Message);
            }
            return MarginInfo;
        }
                
        /// <summary>
        /// Because the event is static, a handler added once stays attached for every later report,
        /// process-wide, until it is removed.
        /// </summary>
        public delegate void MarginRetrunHandle(P001626_2 p0016262);
        static public event MarginRetrunHandle onMarginRetrun;

        static public void MarginReport(P001626_2 p0016262)
        {
            try
            {
                // The null check skips the call when no handler is attached. If a handler throws,
                // handlers after it in the invocation list are not called and the error is only
                // logged.
                if (onMarginRetrun != null)
                {
                    onMarginRetrun(p0016262);
                }
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("QueryObjects.MarginReport:" + ex.Message);
            }
        }

        static public void DataGridViewAddColumn(ref DataGridView dgv, string colname, string colcaption)
        {
            // Defaults to a white background and, through the next overload, to middle-left cell
            // alignment.
            DataGridViewAddColumn(ref dgv, colname, colcaption, Color.White);
        }

        static public void DataGridViewAddColumn(ref DataGridView dgv, string colname, string colcaption, Color color)
        {
            DataGridViewAddColumn(ref dgv, colname, colcaption, color, DataGridViewContentAlignment.MiddleLeft);
        }

        static public void DataGridViewAddColumn(ref DataGridView dgv, string colname, string colcaption, DataGridViewContentAlignment alignment)
        {
            // Supplies only the white background; the alignment comes from the caller.
            DataGridViewAddColumn(ref dgv, colname, colcaption, Color.White, alignment);
        }

        static public void DataGridViewAddColumn(ref DataGridView dgv, string colname, string colcaption, Color color, DataGridViewContentAlignment alignment)
        {
            // Any failure, such as a null grid, is swallowed with no log, which leaves a partly
            // styled column if it happened after Add.
            try
            {
                // The column is added under colname and then looked up by that name to set its
                // binding and styles.
                dgv.Columns.Add(colname, colcaption);
                // Setting DataPropertyName equal to colname makes a bound DataSource fill this
                // column from its field of the same name.
                dgv.Columns[colname].DataPropertyName = colname;
                dgv.Columns[colname].DefaultCellStyle.BackColor = color;
                dgv.Columns[colname].DefaultCellStyle.Alignment = alignment;
                // Headers are always centered, whatever cell alignment was passed in.
                dgv.Columns[colname].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception) { }
        }
        
    }
}
