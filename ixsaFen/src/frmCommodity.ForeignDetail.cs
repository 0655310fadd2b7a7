/*
 * Builds and handles the commodity picker's foreign-market lists. For a chosen futures product it
 * fills a per-tab DataTable with one row per contract month and, when _ShowMulti is set, with
 * spread rows pairing two months, then binds a sorted view of it to the given grid. Click handlers
 * on the detail grids turn the chosen row, or an option cell's column code and strike, into a
 * CommodityBase, pass it or its symbol to whichever delegate is set and close the form. The option
 * base grid maps a clicked cell to a product row, records the choice in ps and the selection
 * fields, and loads that tab's option detail. Keyboard and Shown handlers move focus to the
 * stock-code boxes and let Space or X pick a row from gv3List without a click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using Intelligence;
using Package;
using Smart;
using ComMapping;

namespace ixsaFen
{
    public partial class frmCommodity : Form
    {
        /// <summary>
        /// Fills dtForeignProductDetail[TBidx] for product comName and binds it to dgvDetail. TBidx
        /// indexes both that table array and Variables.DDSCExchangeList, so it must be a valid
        /// position in both. comCname is used only for display text. Any exception, including one
        /// from a helper, is caught and logged here and never rethrown.
        /// </summary>
        private void GetForeignFutProductDetail(ref DataGridView dgvDetail, int TBidx, string exchange, string comName, string comCname)
        {
            try
            {
                int count = dgvDetail.RowCount;
                // The tab and product are recorded in ps and passed to the global callback before
                // any list is built, so the choice is reported even if building the list fails
                // later.
                ps.LastCommodityKind = TBidx;
                ps.LastCommodityName = comName;
                if (Variables.commodityCallBack != null)
                {
                    Variables.commodityCallBack(ps);
                }

                // The previous table is emptied before the slot gets a new one, so a grid still
                // bound to a view over the old table loses its rows.
                if (dtForeignProductDetail[TBidx] != null)
                    dtForeignProductDetail[TBidx].Clear();

                dtForeignProductDetail[TBidx] = new DataTable();
                // Exchange, Symbol, ComName and ComYM hold what the click handler reads back
                // later; ComNameDisplay is the only column the user sees.
                dtForeignProductDetail[TBidx].Columns.Add("Exchange", System.Type.GetType("System.String"));
                dtForeignProductDetail[TBidx].Columns.Add("Symbol", System.Type.GetType("System.String"));
                dtForeignProductDetail[TBidx].Columns.Add("ComNameDisplay", System.Type.GetType("System.String"));
                dtForeignProductDetail[TBidx].Columns.Add("ComName", System.Type.GetType("System.String"));
                dtForeignProductDetail[TBidx].Columns.Add("ComYM", System.Type.GetType("System.String"));

                // Symbol is the primary key, so each later Rows.Contains(symbol) is a key lookup.
                // A month or spread whose generated symbol is already present is skipped instead
                // of making Add throw a constraint exception.
                dtForeignProductDetail[TBidx].PrimaryKey = new DataColumn[] { dtForeignProductDetail[TBidx].Columns["Symbol"] };

                // lsYM holds the contract months that the spread section below pairs up; the LME
                // path and the other exchanges fill it in different ways.
                List<string> lsYM = null;
                DataRow row = null;

                // The tab's exchange code decides eExchange, which drives symbol generation and
                // every spread rule. The exchange argument, by contrast, is only compared with
                // "LME" and stored in each row.
                string copDDSCExchange = Variables.DDSCExchangeList[TBidx].ToString();

                MARKET_EXCHANGE eExchange = CommodityFunction.GetMarketExchange(copDDSCExchange);

                if (exchange == "LME")
                {
                    // LME months come from the quote connection's product list, not from
                    // tfcom.GetComYM. Every entry is scanned, and only entries whose Comid equals
                    // comName are used.
                    List<PI40003> lsCommodityList = Function._quotecom.GetProductList(MARKET_EXCHANGE.EXCH_LME, MARKET_FLAG.REGULAR, FOREIGN_SESSION.AFTER_MARKET, 24, "");
                    for (int x = 0; x < lsCommodityList.Count; x++)
                    {
                        PI40003 p = lsCommodityList[x];

                        if (comName == p.Comid)
                        {
                            // The first six characters of ExpiredDate become the year-month. A
                            // shorter ExpiredDate makes Substring throw, and the method then ends
                            // in the catch.
                            string sYM = p.ExpiredDate.Substring(0, 6);
                            string symbol = Function.GetFutCode(comName, sYM);
                            // Two shared tables are kept for LME: exchange+symbol maps to comName,
                            // and exchange+comName maps to symbol. The Contains checks stop Add
                            // from throwing on a key that already exists, so the first value
                            // stored for a key stays. For hsLMEgetSymbol this means only the first
                            // symbol seen for a product is recorded.
                            if (!Variables.hsLMEgetCmd.Contains(exchange + symbol))
                            {
                                Variables.hsLMEgetCmd.Add(exchange + symbol, comName);
                            }
                            if (!Variables.hsLMEgetSymbol.Contains(exchange + comName))
                            {
                                Variables.hsLMEgetSymbol.Add(exchange + comName, symbol);
                            }
                            // If the product list has two entries that give the same symbol, only
                            // the first becomes a row.
                            if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                            {
                                row = dtForeignProductDetail[TBidx].NewRow();
                                row["Exchange"] = exchange;
                                row["Symbol"] = symbol;
                                // The display text is "<prefix> <name> <YYYYMM>". The prefix
                                // depends on the language flag, and underscores in comCname become
                                // spaces, so "Abc_Def" shows as "Abc Def".
                                string sSingleTxt = Variables.bEnglishVersion ? sSingelEN : sSingel;
                                row["ComNameDisplay"] = String.Format("{0} {1} {2}", sSingleTxt, comCname.Replace('_',' '), sYM);
                                row["ComName"] = comName;
                                row["ComYM"] = sYM;

                                // lsYM is replaced by a new one-item list each time a row is
                                // added, so after the loop it holds only the month of the last row
                                // added here.
                                lsYM = new List<string>();
                                lsYM.Add(sYM);

                                dtForeignProductDetail[TBidx].Rows.Add(row);
                            }
                        }
                    }

                }
                else
                {

                    // For exchanges other than LME the months come from tfcom, and each month
                    // gives one single-contract row below.
                    lsYM = tfcom.GetComYM(MARKET_FLAG.REGULAR, exchange, comName);

                    for (int i = 0; i < lsYM.Count; i++)
                    {
                        string sYM = lsYM[i];
                        string symbol;



                        // For CBOT products YG and YI, eExchange is switched to EXCH_LIFFE before
                        // the symbol is generated. The assignment persists, so later months and
                        // the whole spread section also see EXCH_LIFFE for these products.
                        if (eExchange == MARKET_EXCHANGE.EXCH_CBOT && comName == "YG" || eExchange == MARKET_EXCHANGE.EXCH_CBOT && comName == "YI")
                        {
                            eExchange = MARKET_EXCHANGE.EXCH_LIFFE;
                        }

                        // tfcom generates the symbol first. When it returns null or empty,
                        // quoteCom's generator is tried with the same arguments.
                        symbol = tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM, "", "", "");

                        if (String.IsNullOrEmpty(symbol))
                        {
                            symbol = quoteCom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM, "", "", "");
                        }


                        if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                        {
                            row = dtForeignProductDetail[TBidx].NewRow();
                            row["Exchange"] = exchange;
                            row["Symbol"] = symbol;
                            string sSingleTxt = Variables.bEnglishVersion ? sSingelEN : sSingel;
                            row["ComNameDisplay"] = String.Format("{0} {1} {2}", sSingleTxt, comCname.Replace('_',' '), sYM);
                            row["ComName"] = comName;
                            row["ComYM"] = sYM;

                            dtForeignProductDetail[TBidx].Rows.Add(row);
                        }
                    }
                }

                #region _ShowMulti
                // Spread rows are added only when _ShowMulti is set. Each block needs at least two
                // months and a matching eExchange, and some blocks also need comName in a fixed
                // list. Spread symbols use the SPREAD flag, with one month as the main month and
                // the other as the trailing argument.
                if (this._ShowMulti)
                {
                    // CME pairs only the first month (i stays 0) with each later month. The
                    // adjacent pair is always added; any further pair is added only if characters
                    // 4–5 of the second month are "03", "06", "09" or "12". With four months where
                    // only the fourth ends in "06", the pairs are 0/1 and 0/3.
                    if ((lsYM.Count > 1) && (eExchange == MARKET_EXCHANGE.EXCH_CME))
                    {
                        int i = 0;
                        for (int x = i + 1; x < lsYM.Count; x++)
                        {
                            string sYM1 = string.Empty;
                            string sYM2 = string.Empty;
                            string symbol;

                            sYM1 = lsYM[i];
                            sYM2 = lsYM[x];

                            tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM1, "", "", "");
                            tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM2, "", "", "");

                            if ((x - i <= 1) || (sYM2.Substring(4, 2) == "03") || (sYM2.Substring(4, 2) == "06") || (sYM2.Substring(4, 2) == "09") || (sYM2.Substring(4, 2) == "12"))
                            {
                                // The spread symbol comes from quoteCom only, with the second
                                // month passed as the last argument.
                                symbol = quoteCom.GenForeignFullComID(eExchange, MARKET_FLAG.SPREAD, comName, sYM1, "", "", "", sYM2);
                                if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                                {
                                    row = dtForeignProductDetail[TBidx].NewRow();
                                    row["Exchange"] = exchange;
                                    row["Symbol"] = symbol;
                                    string sSpreadTxt = Variables.bEnglishVersion ? sSpreadEN : sSpread;
                                    // The spread display is "<prefix> <name> <first> / <second>".
                                    // ComYM takes the first month, so spreads with the same text
                                    // are ordered by it in the view.
                                    row["ComNameDisplay"] = String.Format("{0} {1} {2} / {3}", sSpreadTxt, comCname.Replace('_',' '), sYM1, sYM2);
                                    row["ComName"] = comName;
                                    row["ComYM"] = sYM1;

                                    dtForeignProductDetail[TBidx].Rows.Add(row);                                        
                                }
                            }

                        }
                    }
                    // EUREX builds every pair of months, n·(n-1)/2 in all, which is six for four
                    // months. The order is reversed: the later month lsYM[j] goes first into the
                    // symbol, the display text and ComYM, and the earlier month goes second.
                    if ((lsYM.Count > 1) && (eExchange == MARKET_EXCHANGE.EXCH_EUREX))
                    {
                        for (int i = 0; i < lsYM.Count - 1; i++)
                        {
                            for (int j = i + 1; j < lsYM.Count; j++)
                            {
                                string sYM1 = string.Empty;
                                string sYM2 = string.Empty;
                                string symbol;

                                sYM1 = lsYM[j];
                                sYM2 = lsYM[i];

                                tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM1, "", "", "");
                                tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM2, "", "", "");

                                symbol = quoteCom.GenForeignFullComID(eExchange, MARKET_FLAG.SPREAD, comName, sYM1, "", "", "", sYM2);
                                if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                                {
                                    row = dtForeignProductDetail[TBidx].NewRow();
                                    row["Exchange"] = exchange;
                                    row["Symbol"] = symbol;
                                    string sSpreadTxt = Variables.bEnglishVersion ? sSpreadEN : sSpread;
                                    row["ComNameDisplay"] = String.Format("{0} {1} {2} / {3}", sSpreadTxt, comCname.Replace('_',' '), sYM1, sYM2);
                                    row["ComName"] = comName;
                                    row["ComYM"] = sYM1;

                                    dtForeignProductDetail[TBidx].Rows.Add(row);

                                }
                            }
                        }
                    } 
                    // CBOT spreads cover every pair of months, but only for the listed products;
                    // five months give ten spread rows.
                    if ((lsYM.Count > 1) && (eExchange == MARKET_EXCHANGE.EXCH_CBOT))
                    {
                        if ((comName == "ZB") || (comName == "ZN") || (comName == "ZF") || (comName == "ZT") || (comName == "ZQ") || (comName == "MYM") || (comName == "UB") || (comName == "TN"))
                        {

                            for (int i = 0; i < lsYM.Count - 1; i++)
                            {
                                for (int j = i + 1; j < lsYM.Count; j++)
                                {
                                    string sYM1 = string.Empty;
                                    string sYM2 = string.Empty;
                                    string symbol;

                                    sYM1 = lsYM[i];
                                    sYM2 = lsYM[j];
                                    tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM1, "", "", "");
                                    tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM2, "", "", "");


                                    symbol = quoteCom.GenForeignFullComID(eExchange, MARKET_FLAG.SPREAD, comName, sYM1, "", "", "", sYM2);
                                    if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                                    {
                                        row = dtForeignProductDetail[TBidx].NewRow();
                                        row["Exchange"] = exchange;
                                        row["Symbol"] = symbol;
                                        string sSpreadTxt = Variables.bEnglishVersion ? sSpreadEN : sSpread;
                                        row["ComNameDisplay"] = String.Format("{0} {1} {2} / {3}", sSpreadTxt, comCname.Replace('_',' '), sYM1, sYM2);
                                        row["ComName"] = comName;
                                        row["ComYM"] = sYM1;

                                        dtForeignProductDetail[TBidx].Rows.Add(row);

                                    }
                                }
                            }
                        }
                    }
                    // NYBOT pairs each month with every later month in list order, with no product
                    // filter; the first month is the main one.
                    if ((lsYM.Count > 1) && (eExchange == MARKET_EXCHANGE.EXCH_NYBOT))
                    {
                        for (int i = 0; i < lsYM.Count - 1; i++)
                        {
                            for (int j = i + 1; j < lsYM.Count; j++)
                            {
                                string sYM1 = string.Empty;
                                string sYM2 = string.Empty;
                                string symbol;

                                sYM1 = lsYM[i];
                                sYM2 = lsYM[j];
                                tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM1, "", "", "");
                                tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM2, "", "", "");


                                symbol = quoteCom.GenForeignFullComID(eExchange, MARKET_FLAG.SPREAD, comName, sYM1, "", "", "", sYM2);
                                if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                                {
                                    row = dtForeignProductDetail[TBidx].NewRow();
                                    row["Exchange"] = exchange;
                                    row["Symbol"] = symbol;
                                    string sSpreadTxt = Variables.bEnglishVersion ? sSpreadEN : sSpread;
                                    row["ComNameDisplay"] = String.Format("{0} {1} {2} / {3}", sSpreadTxt, comCname.Replace('_',' '), sYM1, sYM2);
                                    row["ComName"] = comName;
                                    row["ComYM"] = sYM1;

                                    dtForeignProductDetail[TBidx].Rows.Add(row);

                                }
                            }
                        }
                    }
                    // The same all-pairs rule as the NYBOT block, applied when eExchange is
                    // EXCH_CFE.
                    if ((lsYM.Count > 1) && (eExchange == MARKET_EXCHANGE.EXCH_CFE))
                    {
                        for (int i = 0; i < lsYM.Count - 1; i++)
                        {
                            for (int j = i + 1; j < lsYM.Count; j++)
                            {
                                string sYM1 = string.Empty;
                                string sYM2 = string.Empty;
                                string symbol;

                                sYM1 = lsYM[i];
                                sYM2 = lsYM[j];
                                tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM1, "", "", "");
                                tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM2, "", "", "");


                                symbol = quoteCom.GenForeignFullComID(eExchange, MARKET_FLAG.SPREAD, comName, sYM1, "", "", "", sYM2);
                                if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                                {
                                    row = dtForeignProductDetail[TBidx].NewRow();
                                    row["Exchange"] = exchange;
                                    row["Symbol"] = symbol;
                                    string sSpreadTxt = Variables.bEnglishVersion ? sSpreadEN : sSpread;
                                    row["ComNameDisplay"] = String.Format("{0} {1} {2} / {3}", sSpreadTxt, comCname.Replace('_',' '), sYM1, sYM2);
                                    row["ComName"] = comName;
                                    row["ComYM"] = sYM1;

                                    dtForeignProductDetail[TBidx].Rows.Add(row);

                                }
                            }
                        }
                    }
                    // The same all-pairs rule again, applied when eExchange is EXCH_ICE.
                    if ((lsYM.Count > 1) && (eExchange == MARKET_EXCHANGE.EXCH_ICE))
                    {
                        for (int i = 0; i < lsYM.Count - 1; i++)
                        {
                            for (int j = i + 1; j < lsYM.Count; j++)
                            {
                                string sYM1 = string.Empty;
                                string sYM2 = string.Empty;
                                string symbol;

                                sYM1 = lsYM[i];
                                sYM2 = lsYM[j];
                                tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM1, "", "", "");
                                tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM2, "", "", "");


                                symbol = quoteCom.GenForeignFullComID(eExchange, MARKET_FLAG.SPREAD, comName, sYM1, "", "", "", sYM2);
                                if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                                {
                                    row = dtForeignProductDetail[TBidx].NewRow();
                                    row["Exchange"] = exchange;
                                    row["Symbol"] = symbol;
                                    string sSpreadTxt = Variables.bEnglishVersion ? sSpreadEN : sSpread;
                                    row["ComNameDisplay"] = String.Format("{0} {1} {2} / {3}", sSpreadTxt, comCname.Replace('_',' '), sYM1, sYM2);
                                    row["ComName"] = comName;
                                    row["ComYM"] = sYM1;

                                    dtForeignProductDetail[TBidx].Rows.Add(row);

                                }
                            }
                        }
                    }
                    // SGX spreads are built only for VX and VXM; other SGX products get
                    // single-month rows only.
                    if ((lsYM.Count > 1) && (eExchange == MARKET_EXCHANGE.EXCH_SGX))
                    {
                        if ((comName == "VX") || (comName == "VXM"))
                        {
                            for (int i = 0; i < lsYM.Count - 1; i++)
                            {
                                for (int j = i + 1; j < lsYM.Count; j++)
                                {
                                    string sYM1 = string.Empty;
                                    string sYM2 = string.Empty;
                                    string symbol;

                                    sYM1 = lsYM[i];
                                    sYM2 = lsYM[j];
                                    tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM1, "", "", "");
                                    tfcom.GenForeignFullComID(eExchange, MARKET_FLAG.REGULAR, comName, sYM2, "", "", "");


                                    symbol = quoteCom.GenForeignFullComID(eExchange, MARKET_FLAG.SPREAD, comName, sYM1, "", "", "", sYM2);
                                    if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                                    {
                                        row = dtForeignProductDetail[TBidx].NewRow();
                                        row["Exchange"] = exchange;
                                        row["Symbol"] = symbol;
                                        string sSpreadTxt = Variables.bEnglishVersion ? sSpreadEN : sSpread;
                                        row["ComNameDisplay"] = String.Format("{0} {1} {2} / {3}", sSpreadTxt, comCname.Replace('_',' '), sYM1, sYM2);
                                        row["ComName"] = comName;
                                        row["ComYM"] = sYM1;

                                        dtForeignProductDetail[TBidx].Rows.Add(row);

                                    }
                                }
                            }
                        }
                    }

                    // This pass adds spreads for the listed CBOT or COMEX products, and the two
                    // blocks below add them for listed COMEX and ICE_EU products. These rows use
                    // the fixed "[複]" prefix with no language choice. The outer loop runs i up to
                    // the last index, where the inner loop is empty, so the pairs match the
                    // all-pairs set above.
                    if (lsYM.Count > 1)
                    {
                        if ((eExchange == MARKET_EXCHANGE.EXCH_CBOT) || (eExchange == MARKET_EXCHANGE.EXCH_COMEX))
                        {
                            if ((comName == "SP") ||  //--------------------20210322 修改:新增雙合約單(1300合約)
                                (comName == "GE") ||
                                (comName == "6A") ||
                                (comName == "6B") ||
                                (comName == "6J") ||
                                (comName == "NQ") ||
                                (comName == "ES") || (comName == "MES") || (comName == "MNQ") || (comName == "M2K") || (comName == "MJY") || (comName == "PL") || (comName == "SIL") || (comName == "MGC") ||
                                (comName == "BZ"))
                            {

                                for (int i = 0; i <= lsYM.Count - 1; i++)
                                {
                                    for (int j = i + 1; j < lsYM.Count; j++)
                                    {
                                        string sYM1 = string.Empty;
                                        string sYM2 = string.Empty;
                                        string symbol;

                                        sYM1 = lsYM[i];
                                        sYM2 = lsYM[j];

                                        // The symbol comes straight from quoteCom. If it matches a
                                        // symbol an earlier block already added, the key check
                                        // skips it, so a product matched by two blocks gets no
                                        // duplicate row.
                                        symbol = quoteCom.GenForeignFullComID(eExchange, MARKET_FLAG.SPREAD, comName, sYM1, "", "", "", sYM2);
                                        if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                                        {
                                            row = dtForeignProductDetail[TBidx].NewRow();
                                            row["Exchange"] = exchange;
                                            row["Symbol"] = symbol;
                                            row["ComNameDisplay"] = String.Format("[複] {0} {1} / {2}", comCname.Replace('_',' '), sYM1, sYM2);
                                            row["ComName"] = comName;
                                            row["ComYM"] = sYM1;

                                            dtForeignProductDetail[TBidx].Rows.Add(row);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // COMEX spreads for GC, CL, SI and HG cover every pair of months, built the
                    // same way as the block above.
                    if ((lsYM.Count > 1) && (eExchange == MARKET_EXCHANGE.EXCH_COMEX))
                    {
                        if ((comName == "GC") || //--------------------20210322 修改:新增雙合約單(1300合約)
                            (comName == "CL") ||
                            (comName == "SI") ||
                            (comName == "HG"))
                        {

                            for (int i = 0; i <= lsYM.Count - 1; i++)
                            {
                                for (int j = i + 1; j < lsYM.Count; j++)
                                {
                                    string sYM1 = string.Empty;
                                    string sYM2 = string.Empty;
                                    string symbol;

                                    sYM1 = lsYM[i];
                                    sYM2 = lsYM[j];

                                    symbol = quoteCom.GenForeignFullComID(eExchange, MARKET_FLAG.SPREAD, comName, sYM1, "", "", "", sYM2);
                                    if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                                    {
                                        row = dtForeignProductDetail[TBidx].NewRow();
                                        row["Exchange"] = exchange;
                                        row["Symbol"] = symbol;
                                        row["ComNameDisplay"] = String.Format("[複] {0} {1} / {2}", comCname.Replace('_',' '), sYM1, sYM2);
                                        row["ComName"] = comName;
                                        row["ComYM"] = sYM1;

                                        dtForeignProductDetail[TBidx].Rows.Add(row);
                                    }
                                }
                            }
                        }
                    }
                    // ICE_EU spreads for BRN and RC are built the same way.
                    if ((lsYM.Count > 1) && (eExchange == MARKET_EXCHANGE.EXCH_ICE_EU))
                    {
                        if ((comName == "BRN") || //--------------------20210322 修改:新增雙合約單(1300合約)
                            (comName == "RC"))
                        {

                            for (int i = 0; i <= lsYM.Count - 1; i++)
                            {
                                for (int j = i + 1; j < lsYM.Count; j++)
                                {
                                    string sYM1 = string.Empty;
                                    string sYM2 = string.Empty;
                                    string symbol;

                                    sYM1 = lsYM[i];
                                    sYM2 = lsYM[j];

                                    symbol = quoteCom.GenForeignFullComID(eExchange, MARKET_FLAG.SPREAD, comName, sYM1, "", "", "", sYM2);
                                    if (!dtForeignProductDetail[TBidx].Rows.Contains(symbol))
                                    {
                                        row = dtForeignProductDetail[TBidx].NewRow();
                                        row["Exchange"] = exchange;
                                        row["Symbol"] = symbol;
                                        row["ComNameDisplay"] = String.Format("[複] {0} {1} / {2}", comCname.Replace('_',' '), sYM1, sYM2);
                                        row["ComName"] = comName;
                                        row["ComYM"] = sYM1;

                                        dtForeignProductDetail[TBidx].Rows.Add(row);
                                    }
                                }
                            }
                        }
                    }    //--------------------20210322 修改:新增雙合約單(1300合約)  ===============至此=============
                }
                #endregion

                // The view shows current rows sorted by display text, then by ComYM, so rows group
                // by prefix and name. A grid bound to the view follows later changes to the table.
                DataView dv = new DataView(dtForeignProductDetail[TBidx], "", "ComNameDisplay,ComYM", DataViewRowState.CurrentRows);
                dgvDetail.DataSource = dv;
                // Only ComNameDisplay stays visible. The hidden Exchange, ComName, ComYM and
                // Symbol columns can still be read by name, and ForeignDetailList_CellMouseClick
                // depends on that.
                dgvDetail.Columns["Exchange"].Visible = false;
                dgvDetail.Columns["ComName"].Visible = false;
                dgvDetail.Columns["ComYM"].Visible = false;
                dgvDetail.Columns["Symbol"].Visible = false;
                // The visible column is sized to the grid width minus 10 pixels, so it nearly
                // fills the grid.
                dgvDetail.Columns["ComNameDisplay"].Width = dgvDetail.Width - 10;     //20211110  配合Grid寬度調整========================
                // The header follows Variables.UI_Language: "en-US" gives the English header, and
                // any other value gives the other-language one.
                dgvDetail.Columns["ComNameDisplay"].HeaderText = Variables.UI_Language == "en-US" ? "Contract Name" : "商品名稱";

                dgvDetail.RowTemplate.Height = FutGridRowHeight;
                dgvDetail.Font = FutListfont;

            }
            catch (Exception ex)
            {                
                // Only the message is logged, under a fixed method label; nothing is shown to the
                // user and the grid keeps whatever binding it had at the point of failure.
                Function.FillDebugLog("frmCommodity.GetForeignProductDetail:" + ex.Message);
            }
        }

        /// <summary>
        /// Picks a contract from a foreign futures detail grid. Header clicks (negative index) and
        /// cells holding null or DBNull are ignored, so clicking empty space does not close the
        /// form.
        /// </summary>
        private void ForeignDetailList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                {
                    return;
                }

                DataGridView dgvTmp = (DataGridView)sender;

                if (dgvTmp[e.ColumnIndex, e.RowIndex].Value == null)
                {
                    return;
                }

                if (dgvTmp[e.ColumnIndex, e.RowIndex].Value == System.DBNull.Value)
                {
                    return;
                }

                // Values come from the hidden columns by name, so the grid must be bound to a
                // table laid out like the one GetForeignFutProductDetail builds.
                string copExchange = dgvTmp["Exchange", e.RowIndex].Value.ToString();
                string copComName = dgvTmp["ComName", e.RowIndex].Value.ToString();
                string copComYM = dgvTmp["ComYM", e.RowIndex].Value.ToString();
                string copFullComID = dgvTmp["Symbol", e.RowIndex].Value.ToString();


                // The commodity is looked up by exchange and full symbol only; the product name
                // and month read above are not passed on.
                CommodityBase cBase = CommodityFunction.GetCommodityBase(tfcom, copExchange, copFullComID);

                // Only one delegate runs. CommodityDelegate, which gets just the symbol, takes
                // priority; CommodityInfoDelegate gets the whole CommodityBase only when the first
                // is null. If cBase is null while CommodityDelegate is set, reading Symbol throws,
                // the catch logs it and the form stays open.
                if (CommodityDelegate != null)
                {
                    CommodityDelegate(cBase.Symbol);
                }
                else if (CommodityInfoDelegate != null)
                {
                    CommodityInfoDelegate(cBase);
                }
                // The form closes even when neither delegate is set.
                this.Close();

            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.DetailList_CellContentClick:" + ex.Message);
            }
        }
        
        #region 國外選擇權商品
        /// <summary>
        /// Picks an option from a foreign option detail grid. Each column other than StrikePrice
        /// stands for a call or put month, and each row for a strike. Clicks on the StrikePrice
        /// column itself are ignored, as are header clicks and empty cells.
        /// </summary>
        private void ForeignOptionDetailList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                {
                    return;
                }

                DataGridView dgvTmp = (DataGridView)sender;

                if (dgvTmp[e.ColumnIndex, e.RowIndex].Value == null)
                {
                    return;
                }

                if (dgvTmp[e.ColumnIndex, e.RowIndex].Value == System.DBNull.Value)
                {
                    return;
                }

                if (dgvTmp.Columns[e.ColumnIndex].Name == "StrikePrice")
                {
                    return;
                }


                // The column's DataPropertyName encodes the contract: index 1 is the year code and
                // index 2 the month code. Month codes below 'M' mean calls and the rest mean puts,
                // so 'F' gives 'C' and 'Q' gives 'P'. The name needs at least three characters.
                string copPutCall = dgvTmp[e.ColumnIndex, e.RowIndex].OwningColumn.DataPropertyName.ToString();
                char cMonthCode = copPutCall[2];
                char cCP = (cMonthCode < 'M') ? 'C' : 'P';
                string copStrike = dgvTmp["StrikePrice", e.RowIndex].Value.ToString();
                // The month number comes from the call/put flag and the month code, and the year
                // string from GetComYear. They are joined as year plus a two-digit month, so month
                // 3 adds "03".
                int iMonth = Function.GetMonthNumber(cCP, cMonthCode);
                string copBaseYear = Function.GetComYear(copPutCall[1].ToString());
                string strYearMonth = copBaseYear + iMonth.ToString("00");
                double dStrike = 0;
                // A strike that does not parse leaves dStrike at 0, and the lookup still runs with
                // that value.
                double.TryParse(copStrike, out dStrike);
                // The exchange comes from the selected option tab. The StrikePrice column's header
                // text serves as the commodity id in both calls below.
                string copSubExchange = Variables.DDSCExchangeList[tabCommO.SelectedIndex].ToString();

                // The shown strike is divided by the exchange's strike factor to get the strike
                // the lookup expects. This step runs before the CBOT rename, so the factor lookup
                // still receives "CBOT".
                dStrike = GetOptionOriginStrike(copSubExchange, dgvTmp.Columns["StrikePrice"].HeaderText, dStrike);

                // Only the commodity lookup uses the renamed exchange "CME_CBT".
                if (copSubExchange == "CBOT")
                    copSubExchange = "CME_CBT";

                CommodityBase cBase = CommodityFunction.GetCommodityBase(tfcom, copSubExchange, dgvTmp.Columns["StrikePrice"].HeaderText, strYearMonth, cCP, dStrike);


                // The delegates follow the same order as in the futures handler: symbol first,
                // otherwise the whole base, and the form closes either way.
                if (CommodityDelegate != null)
                {
                    CommodityDelegate(cBase.Symbol);
                }
                else if (CommodityInfoDelegate != null)
                {
                    CommodityInfoDelegate(cBase);
                }
                this.Close();

            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.ForeignOptionDetailList_CellMouseClick:" + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 選擇權履約價調整
        /// <summary>
        /// Scales a strike string by its exchange's strike factor. COMEX, EMINI and NYMEX use the
        /// "CME" factors, CBOT uses "CBOT", and any other exchange keeps a factor of 1. A factor of
        /// 100 turns "1.5" into a value of 150. This is the reverse of GetOptionOriginStrike. A
        /// strike that is not numeric makes Convert.ToDecimal throw, and nothing here catches it.
        /// </summary>
        private string GetOptionMultiplier(MARKET_EXCHANGE exchange, string cmdid, string strike)
        {
            decimal d = 1;
            switch (exchange)
            {
                case MARKET_EXCHANGE.EXCH_COMEX:
                case MARKET_EXCHANGE.EXCH_EMINI:
                case MARKET_EXCHANGE.EXCH_NYMEX:
                    d = Function.GetFactor("CME", cmdid, Function.FactorKind.StrikeFactor, "O");
                    break;
                case MARKET_EXCHANGE.EXCH_CBOT:
                    d = Function.GetFactor("CBOT", cmdid, Function.FactorKind.StrikeFactor, "O");
                    break;
                default:
                    break;
            }

            return (Convert.ToDecimal(strike) * d).ToString();
        }

        /// <summary>
        /// Turns a shown strike back into its original value by dividing by the factor for this
        /// exchange and commodity id, working in decimal and converting back to double. A factor of
        /// 100 turns 150 into 1.5. A factor of 0 throws DivideByZeroException, which the calling
        /// handler's catch logs.
        /// </summary>
        private double GetOptionOriginStrike(string exchange, string cmdid, double strike)
        {
            decimal d = 1;

            d = Function.GetFactor(exchange, cmdid, Function.FactorKind.StrikeFactor, "O");

            return Convert.ToDouble(Convert.ToDecimal(strike) / d);
        }
        #endregion

        /// <summary>
        /// Handles a click on the option product grid, which lays the tab's products out five per
        /// row. The cell at row r, column c maps to product r·5 + c in Index order, so row 2,
        /// column 3 is product 13. Cells past the last product do nothing.
        /// </summary>
        private void ForeignOPTProductBase_CellContentMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridView dv = (DataGridView)sender;
                // Rows are filtered by the exchange code of the selected tab. Tab 2 also takes
                // COMEX and NYMEX rows, so those share one grid, and the Index sort decides their
                // order.
                string sqlstr = "DDSCExchange='" + Variables.DDSCExchangeList[tabCommO.SelectedIndex].ToString() + "'";

                if (tabCommO.SelectedIndex == 2)
                {
                    sqlstr += " or DDSCExchange='COMEX' or DDSCExchange='NYMEX'";
                }
                // Sorting by Index makes the array order match the five-per-row layout that the
                // index calculation below assumes.
                DataRow[] dr = dtForeignOptionProductBase.Select(sqlstr, "Index");
                int dri = e.RowIndex * 5 + e.ColumnIndex;

                if (dri >= dr.Count()) return;

                string copExchange = dr[dri]["Exchange"].ToString();
                string copComName = dr[dri]["ComName"].ToString();
                string copType = dr[dri]["ComType"].ToString();
                string copComCName = dr[dri]["ComCName"].ToString();
                // The cell position and product are stored before the detail loads, and ps goes to
                // the shared callback just as in the futures path.
                SelectedRow = e.RowIndex;
                SelectedCol = e.ColumnIndex;
                ps.LastCommodityKind = tabCommO.SelectedIndex;
                ps.LastCommodityName = copComName;

                if (Variables.commodityCallBack != null)
                {
                    Variables.commodityCallBack(ps);
                }

                // Tabs 1–4 each have their own detail grid. Any other tab records the choice but
                // loads no detail.
                switch (tabCommO.SelectedIndex)
                {
                    case 1:
                        GetForeignOptProductDetail(ref gvHKFEOPTList, tabCommO.SelectedIndex, copExchange, copComName, copComCName);
                        break;
                    case 2:
                        GetForeignOptProductDetail(ref gvCMEOPTlist, tabCommO.SelectedIndex, copExchange, copComName, copComCName);
                        break;
                    case 3:
                        GetForeignOptProductDetail(ref gvCBOTOPTlist, tabCommO.SelectedIndex, copExchange, copComName, copComCName);
                        break;
                    case 4:
                        GetForeignOptProductDetail(ref gvEUREXOPTlist, tabCommO.SelectedIndex, copExchange, copComName, copComCName);
                        break;
                    default:
                        break;

                }


               
            }
            catch (Exception ex)
            {
                Function.FillDebugLog("frmCommodity.ForeignOPTProductBase_CellContentMouseDown:" + ex.Message);
            }
        }
                
        private void ForeignProductBase_CellContentClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// When the box is checked, row 1 of tlpStkFut is set to 70 in its current size type.
        /// Unchecking sets it to 0, which hides the row.
        /// </summary>
        private void chkStkFutListShown_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStkFutListShown.Checked)
            {
                tlpStkFut.RowStyles[1].Height = 70;
            }
            else
            {
                tlpStkFut.RowStyles[1].Height = 0;
            }
        }

        /// <summary>
        /// Enter selects the whole code, so the next code typed replaces it; the two handlers below
        /// do the same for their boxes.
        /// </summary>
        private void tbStockNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tbStockNo.SelectAll();
            }
        }

        private void txtStockNo_gv4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtStockNo_gv4.SelectAll();
            }
        }

        private void txtStockNo_gv5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtStockNo_gv5.SelectAll();
            }
        }
        /// <summary>
        /// When the form first appears on area tab 0, the code box of comm tab 4, 5 or 6 gets focus
        /// so typing can start at once. Other tabs leave focus as it is.
        /// </summary>
        private void frmCommodity_Shown(object sender, EventArgs e)
        {
            if (tabArea.SelectedIndex == 0)
            {
                if (tabComm.SelectedIndex == 4)
                {
                    tbStockNo.Focus();
                }
                else if (tabComm.SelectedIndex == 5)
                {
                    txtStockNo_gv4.Focus(); //20211015 gvForeignTSE: (期貨)gv4 =>countryEnum.JPN)==================
                }
                else if (tabComm.SelectedIndex == 6)
                {
                    txtStockNo_gv5.Focus(); //20211015 gvForeignHSI: (期貨)gv5 =>countryEnum.HK)
                }
            }
        }

        /// <summary>
        /// Escape closes the form. On area tab 0 and comm tab 4, Space and X pick the first or
        /// second row of gv3List without a mouse click.
        /// </summary>
        private void frmCommodity_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

            if (e.KeyCode == Keys.Space)
            {
                if (tabArea.SelectedIndex == 0)
                {
                    if (tabComm.SelectedIndex == 4)
                    {
                        // All returns true for an empty string, so Space with an empty code box
                        // still goes on to the grid checks.
                        if (tbStockNo.Text.All(char.IsDigit))
                        {
                            string fullComID = "";
                            CommodityBase cBase = null;
                            DataGridView dgv = gv3List;

                            // If the first cell holds null or DBNull, the handler returns here and
                            // the form stays open.
                            if (dgv[0, 0].Value == null)
                            {
                                return;
                            }

                            if (dgv[0, 0].Value == System.DBNull.Value)
                            {
                                return;
                            }

                            // Only for tab type 'F' is the symbol read and a CommodityBase built,
                            // always with the fixed exchange "TIMEX". For any other type, the
                            // delegate receives an empty string or a null base.
                            if (ComType[tabComm.SelectedIndex] == 'F')
                            {
                                fullComID = dgv["Symbol", 0].Value.ToString();
                                cBase = CommodityFunction.GetCommodityBase(tfcom, "TIMEX", fullComID);
                            }

                            // The symbol delegate is preferred over the info delegate, and the
                            // form closes in both cases.
                            if (CommodityDelegate != null)
                            {
                                CommodityDelegate(fullComID);
                            }
                            else if (CommodityInfoDelegate != null)
                            {
                                CommodityInfoDelegate(cBase);
                            }
                            this.Close();
                        }
                    }
                }
            }

            // X takes the second row (row index 1), and there is no digit check on the code box.
            // If the grid has fewer than two rows, an 'F' tab selects nothing and the window stays
            // open.
            if (e.KeyCode == Keys.X)
            {
                // The null and DBNull check still looks at the first row, even though X uses the
                // second row.
                if (tabArea.SelectedIndex == 0)
                {
                    if (tabComm.SelectedIndex == 4)
                    {
                        string fullComID = "";
                        CommodityBase cBase = null;
                        DataGridView dgv = gv3List;

                        if (dgv[0, 0].Value == null)
                        {
                            return;
                        }

                        if (dgv[0, 0].Value == System.DBNull.Value)
                        {
                            return;
                        }

                        if (ComType[tabComm.SelectedIndex] == 'F')
                        {
                            if (dgv.RowCount < 2)
                            {
                                return;
                            }
                            // The symbol is read from the hidden Symbol column of row 1, the same
                            // column that Space reads from row 0.
                            fullComID = dgv["Symbol", 1].Value.ToString();
                            cBase = CommodityFunction.GetCommodityBase(tfcom, "TIMEX", fullComID);
                        }

                        // The delegates follow the same order as for Space. On a tab whose type is
                        // not 'F', the form closes after passing on an empty symbol or a null
                        // base.
                        if (CommodityDelegate != null)
                        {
                            CommodityDelegate(fullComID);
                        }
                        else if (CommodityInfoDelegate != null)
                        {
                            CommodityInfoDelegate(cBase);
                        }
                        this.Close();

                    }
                }
            }
        }
    }
}
