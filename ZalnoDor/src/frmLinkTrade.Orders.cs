/*
 * Drives four price-ladder grids, indexed 0 to 3, that share the per-ladder arrays TradeInfo,
 * TBitem, LastPriceRow and Pad and the best-five quote arrays. It fills their cells, turns left
 * clicks into orders and sends linked orders to the other enabled ladders. A click carrying a
 * price goes from dgvTradeBox_CellMouseDown to dgvTradeBoxCellMouseDown, which calls
 * TradeNewOrder. When linking is on and rb_afterOrd is checked, it then calls LinkOrders.
 * LinkOrders works out each linked ladder's side, ratio quantity and tick offset from that
 * ladder's controls, and GetLinkPrice walks the linked ladder's rows out from its last match price
 * to find a price held in the best-five quote. When rb_afterTx is checked, TradeNewOrder also
 * records the order in htTrade, which btnSwitch_Click empties when linking is switched off.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor
{
    public partial class frmLinkTrade : Form
    {
        /// <summary>
        /// Supplies one cell value of ladder idx from TradeInfo[idx]'s row data, chosen by column
        /// name. An empty ladder or a header row (negative RowIndex) leaves e.Value unset, and
        /// columns with other names get nothing.
        /// </summary>
        private void dgvTradeBoxCellValueNeeded(int idx, ref LanverelDataGridView dgvTradeBox, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (TradeInfo[idx].Count == 0)
                    return;
                if (e.RowIndex < 0)
                    return;
                TradeBoxData tdata = TradeInfo[idx].GetTradeBoxData(e.RowIndex);
                switch (dgvTradeBox.Columns[e.ColumnIndex].Name)
                {
                    case "OrdBQty":
                        e.Value = tdata.OrdBQtyView;
                        break;
                    case "BidQty":
                        e.Value = tdata.BidQtyView;
                        break;
                    case "Price":
                        e.Value = tdata.Price;
                        break;
                    case "QuoteView":
                        LanverelDataGridViewCell cell = (LanverelDataGridViewCell)dgvTradeBox[e.ColumnIndex, e.RowIndex];
                        // The flag is set on every fetch, true only for the row at
                        // LastPriceRow[idx], so a row that stops being the last price row is
                        // cleared the next time it is drawn.
                        cell.isQuotePrice = (e.RowIndex == LastPriceRow[idx]);
                        // Pad is copied only when both alignments are centred and the row's Price
                        // is not double.MaxValue; otherwise the cell's Pad is left as it was.
                        if ((PublicVar.ps.QuoteAlign == DataGridViewContentAlignment.MiddleCenter) &&
                            (PublicVar.ps.PriceListAlign == DataGridViewContentAlignment.MiddleCenter)
                            && (tdata.Price != double.MaxValue))
                            cell.Pad = Pad[idx];
                        // Runs after isQuotePrice and Pad have been set for this row.
                        cell.GetSetting();
                        e.Value = tdata.QuoteView;
                        break;
                    case "AskQty":
                        e.Value = tdata.AskQtyView;
                        break;
                    case "OrdSQty":
                        e.Value = tdata.OrdSQtyView;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged under the handler's name and the cell is left without a
                // value.
                PublicVar.FillDebugLog(Name + ".dgvTradeBox_CellValueNeeded:" + ex.Message);
            }
        }

        /// <summary>
        /// Shared MouseDown handler for the four grids. The sender's Name picks the ladder index
        /// with its matching quantity box and grid, and a grid with any other name is ignored.
        /// </summary>
        private void dgvTradeBox_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            switch (((DataGridView)sender).Name)
            {
                case "dgvTradeBox0":
                    dgvTradeBoxCellMouseDown(0, ref upQty0, ref dgvTradeBox0, e);
                    break;
                case "dgvTradeBox1":
                    dgvTradeBoxCellMouseDown(1, ref upQty1, ref dgvTradeBox1, e);
                    break;
                case "dgvTradeBox2":
                    dgvTradeBoxCellMouseDown(2, ref upQty2, ref dgvTradeBox2, e);
                    break;
                case "dgvTradeBox3":
                    dgvTradeBoxCellMouseDown(3, ref upQty3, ref dgvTradeBox3, e);
                    break;

            }

        }

        /// <summary>
        /// Returns true with linkPrice set when the scan finds a row whose price is in the chosen
        /// best-five quote. It returns false when the ladder's last match price is not one of its
        /// rows, when the quote has no quantity, when no row matches, or when an exception occurs.
        /// </summary>
        private bool GetLinkPrice(string linkSide, int linkIdx, int linkTick, ref double linkPrice)
        {
            try
            {
                linkPrice = 0;
                if (!TradeInfo[linkIdx].TradeBoxIndex.Contains(TBitem[linkIdx].LastMatchPrice))
                    return false;
                // mid is the row of the last match price. For example, with mid 10 and linkTick 2,
                // a sell scans rows 12, 13 and on to the last row, and a buy scans rows 8, 7 and
                // down to 0.
                int mid = TradeInfo[linkIdx].TradeBoxIndex.IndexOf(TBitem[linkIdx].LastMatchPrice);
                // A buy link is checked against the ask best five and a sell link against the bid
                // best five.
                clsBest5 Best5Quote = (linkSide == "B") ? LastAskBest5[linkIdx] : LastBidBest5[linkIdx];
                // With no quantity in that quote no row is scanned, and linkPrice stays 0.
                if (Best5Quote.GetTotalQty() > 0)
                {
                    if (linkSide == "S")
                    {
                        // If mid + linkTick is already at or past Count, the loop does not run.
                        for (int j = mid + linkTick; j < TradeInfo[linkIdx].Count; j++)
                        {
                            if (GetLinkPrice(linkIdx, j, Best5Quote, ref linkPrice))
                                return true;
                        }
                        
                    }
                    else
                    {
                        // If mid - linkTick is negative, the loop does not run. A start row beyond
                        // the grid's rows fails inside the row check, is logged and counts as no
                        // match, and the scan moves on down.
                        for (int i = mid - linkTick; i >= 0; i--)
                        {
                            if (GetLinkPrice(linkIdx, i, Best5Quote, ref linkPrice))
                                return true;
                        }
                        
                    }
                    LastAskBest5[linkIdx].GetBest5Price(linkTick, out linkPrice);
                }
               
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".GetLinkPrice:" + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// Reads the Price cell text of row RowIndex in ladder linkIdx's grid. If the text parses
        /// as a double that Best5Quote contains, it stores the number in linkPrice and returns
        /// true. A linkIdx outside 0 to 3 leaves the text empty, so the parse fails and the result
        /// is false.
        /// </summary>
        private bool GetLinkPrice(int linkIdx, int RowIndex, clsBest5 Best5Quote, ref double linkPrice)
        {
            try
            {
                string strPrice = "";
                switch (linkIdx)
                {
                    case 0:
                        strPrice = dgvTradeBox0["Price", RowIndex].Value.ToString();
                        break;
                    case 1:
                        strPrice = dgvTradeBox1["Price", RowIndex].Value.ToString();
                        break;
                    case 2:
                        strPrice = dgvTradeBox2["Price", RowIndex].Value.ToString();
                        break;
                    case 3:
                        strPrice = dgvTradeBox3["Price", RowIndex].Value.ToString();
                        break;
                }
                double dprice = 0;
                // A blank or non-numeric Price cell gives no match and leaves linkPrice untouched.
                if (!double.TryParse(strPrice, out dprice))
                    return false;
                if (Best5Quote.ContainsPrice(dprice))
                {
                    linkPrice = dprice;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A null cell value or a row outside the grid lands here and returns false, so the
                // caller's scan continues with the next row.
                PublicVar.FillDebugLog(Name + ".GetLinkPrice:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Handles a mouse press on ladder idx. Left clicks on row 0 and on QuoteView do nothing.
        /// On OrdBQty or OrdSQty they go to TradeBoxAction with the ladder's last match price, and
        /// on any other column they place a new order at that row's price. A right click calls
        /// SetTradeBoxMidRow and gives the grid focus.
        /// </summary>
        private void dgvTradeBoxCellMouseDown(int idx, ref NumericUpDown udQty,
            ref LanverelDataGridView dgvTradeBox, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (e.RowIndex == 0)
                        return;
                    string ClickName = dgvTradeBox.Columns[e.ColumnIndex].Name;
                    switch (ClickName)
                    {
                        case "QuoteView":
                            break;
                        case "OrdBQty":
                        case "OrdSQty":
                            TradeBoxFunction.TradeBoxAction(ref dgvTradeBox, e.RowIndex, e.ColumnIndex,
                                TradeInfo[idx], TBitem[idx], TBitem[idx].LastMatchPrice);

                            break;
                        default:
                            // Only the BidQty column means a buy. AskQty, Price and any other
                            // column not listed above send a sell.
                            string side = (ClickName == "BidQty") ? "B" : "S";
                            string strTxtPrice = dgvTradeBox["Price", e.RowIndex].Value.ToString();
                            double txtPrice = 0;
                            if (!double.TryParse(strTxtPrice, out txtPrice))
                                return;
                            // The price must be one of the ladder's own rows in TradeInfo,
                            // otherwise no order is sent.
                            if (!TradeInfo[idx].TradeBoxIndex.Contains(txtPrice))
                                return;
                            // The quantity box text is parsed straight into TBitem[idx].Qty. If it
                            // is not a whole number, int.TryParse still writes 0 there and no
                            // order is sent.
                            if (int.TryParse(udQty.Text, out TBitem[idx].Qty))
                            {
                                // The clicked ladder's own order goes out first. Links follow only
                                // while the button text is not "啟動" and rb_afterOrd is checked.
                                TradeNewOrder(idx, txtPrice, side);
                                //連動設定
                                if (btnSwitch.Text == "啟動")
                                    return;
                                // With rb_afterOrd unchecked no links are sent from here.
                                if (rb_afterOrd.Checked)
                                    LinkOrders(idx, side, 1, 0);
                            }
                            break;
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    TradeBoxFunction.SetTradeBoxMidRow();
                    dgvTradeBox.Focus();
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".dgvTradeBox1_CellMouseDown:" + ex.Message);
            }
        }
        /// <summary>
        /// Sends the linked orders of ladder idx's order on the other enabled ladders, in ladder order 0
        /// to 3. done and before are the parts of that order filled after and before this fill (1 and 0
        /// when the links go out with the order).
        /// </summary>
        private void LinkOrders(int idx, string side, double done, double before)
        {
            try
            {
                // rateQty is the clicked ladder's ratio setting, read once and used for every
                // linked ladder.
                decimal rateQty = 0;
                switch (idx)
                {
                    case 0:
                        rateQty = udRateQty0.Value;
                        break;
                    case 1:
                        rateQty = udRateQty1.Value;
                        break;
                    case 2:
                        rateQty = udRateQty2.Value;
                        break;
                    case 3:
                        rateQty = udRateQty3.Value;
                        break;
                }
                // Visits ladders 0 to 3 in order, skipping the clicked one and any whose chkEnable
                // box is unchecked. Each visited ladder supplies its own side rule, tick offset,
                // ratio and a fresh quantity.
                for (int i = 0; i < 4; i++)
                {
                    string linkSide = "";
                    int linkTick = 0, linkIdx = 0;
                    double rateOrder = 0, linkPrice = 0;
                    if (i == idx)
                        continue;
                    switch (i)
                    {
                        case 0:
                            if (!chkEnable0.Checked)
                                continue;
                            // rbSameSide makes the linked order copy the clicked side; otherwise B
                            // and S are swapped.
                            if (rbSameSide0.Checked)
                                linkSide = side;
                            else
                                linkSide = (side == "B") ? "S" : "B";
                            // Convert.ToInt32 on the decimal setting rounds to the nearest whole
                            // number, with halves going to even.
                            linkTick = Convert.ToInt32(udRateTick0.Value);
                            linkIdx = 0;
                            // rateOrder is the clicked ladder's ratio over this
                            // ladder's ratio. For example, 2 / 1 gives 2, which
                            // halves this ladder's Qty below. A zero here makes
                            // the decimal division throw, and the catch below
                            // then ends the linking, so no later ladder gets an
                            // order.
                            rateOrder = Convert.ToDouble(rateQty / udRateQty0.Value);
                            // The box value overwrites TBitem[0].Qty here, before the ratio step
                            // below scales it.
                            TBitem[0].Qty = Convert.ToInt32(upQty0.Value);
                            break;
                        case 1:
                            if (!chkEnable1.Checked)
                                continue;
                            if (rbSameSide1.Checked)
                                linkSide = side;
                            else
                                linkSide = (side == "B") ? "S" : "B";
                            linkTick = Convert.ToInt32(udRateTick1.Value);
                            linkIdx = 1;
                            rateOrder = Convert.ToDouble(rateQty / udRateQty1.Value);
                            TBitem[1].Qty = Convert.ToInt32(upQty1.Value);
                            break;
                        case 2:
                            if (!chkEnable2.Checked)
                                continue;
                            if (rbSameSide2.Checked)
                                linkSide = side;
                            else
                                linkSide = (side == "B") ? "S" : "B";
                            linkTick = Convert.ToInt32(udRateTick2.Value);
                            linkIdx = 2;
                            rateOrder = Convert.ToDouble(rateQty / udRateQty2.Value);
                            TBitem[2].Qty = Convert.ToInt32(upQty2.Value);
                            break;
                        case 3:
                            if (!chkEnable3.Checked)
                                continue;
                            if (rbSameSide3.Checked)
                                linkSide = side;
                            else
                                linkSide = (side == "B") ? "S" : "B";
                            linkTick = Convert.ToInt32(udRateTick3.Value);
                            linkIdx = 3;
                            rateOrder = Convert.ToDouble(rateQty / udRateQty3.Value);
                            TBitem[3].Qty = Convert.ToInt32(upQty3.Value);
                            break;
                    }
                    // The linked ladder's quantity (taken afresh from its box
                    // above, so repeated clicks do not compound) is divided by
                    // rateOrder and the result becomes that ladder's Qty. For
                    // example, Qty 5 with rateOrder 2 gives 2.5, and
                    // Math.Round's default to-even rounding makes it 2. A
                    // result of 0 skips this ladder. After a fill the ladder
                    // gets its share of the order filled so far less its
                    // share before this fill, so partial fills add up to it.
                    TBitem[linkIdx].Qty = Convert.ToInt32(Math.Round(TBitem[linkIdx].Qty * done / rateOrder, 0) - Math.Round(TBitem[linkIdx].Qty * before / rateOrder, 0));
                    // For example, with Qty 4 and rateOrder 1, a fill that moves done from 0 to
                    // 0.5 gives 2 - 0 = 2. The next fill, from 0.5 to 1, gives 4 - 2 = 2, so the
                    // two fills together send the full 4. A ladder with an empty Symbol is skipped
                    // even when its quantity is non-zero.
                    if (TBitem[linkIdx].Qty == 0 || TBitem[linkIdx].Symbol == "")
                        continue;
                    linkPrice = 0;
                    // When no usable price is found, a message naming both symbols goes to the
                    // message log and the remaining ladders are still tried.
                    if (!GetLinkPrice(linkSide, linkIdx, linkTick, ref linkPrice))
                    {
                        PublicVar.FillMsgLog(TBitem[idx].Symbol + "委託" + TBitem[idx].Qty.ToString() + "口," 
                            + TBitem[linkIdx].Symbol + "自動下單" + TBitem[linkIdx].Symbol + "找不到符合檔位價格!");
                        continue;
                    }
                    // The debug log shows the clicked ladder's quantity next to the linked
                    // ladder's symbol, computed quantity and price.
                    PublicVar.FillDebugLog(TBitem[idx].Symbol + "委託" + TBitem[idx].Qty.ToString() + "口," 
                        + TBitem[linkIdx].Symbol + "自動下單" + TBitem[linkIdx].Qty.ToString() 
                        + "口,價格:" + linkPrice.ToString());
                    // TradeLinkOrder is called while TBitem[linkIdx].Qty holds the computed linked
                    // quantity.
                    TradeLinkOrder(linkIdx, linkPrice, linkSide);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".LinkOrders:" + ex.Message);
            }
        }
        /// <summary>
        /// Builds an order from ladder idx's TBitem settings at the given price and side, gets it a
        /// request id through tfcom, and sends it.
        /// </summary>
        private void TradeNewOrder(int idx, double price, string side)
        {
            try
            {
                
                OrderObject newOrd = PublicVar.tct.GetOrderObject(
                    TBitem[idx].Company, TBitem[idx].Actno,
                    "L",
                    TBitem[idx].PositionEffect, price, TBitem[idx].Qty,
                    side, TBitem[idx].Symbol, TBitem[idx].TimeInForce,
                    TBitem[idx].MarketType);
                newOrd.GetRequestId(PublicVar.tct.tfcom);
                // TradeObject pairs the order with the index of the ladder it came from.
                TradeObject ordQueue = new TradeObject(newOrd, idx);
                //串行下單
                if (rb_afterTx.Checked)
                {
                    // The entry is added before SentOrder runs, so it already exists when the
                    // order goes out. Hashtable.Add throws on a request id that is already
                    // present; the catch logs it, and the order is then not sent.
                    htTrade.Add(newOrd.RequestId.ToString(), ordQueue);
                }
                newOrd.SentOrder(PublicVar.tct.tfcom, PublicVar.tct.queTradeLog);
                
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".TradeNewOrder:" + ex.Message);
            }
        }

        /// <summary>
        /// Toggles linking by the button text. "啟動" becomes "停止", which turns linking on. Any other
        /// text goes back to "啟動" and replaces htTrade with an empty table, which drops every order
        /// recorded for linking.
        /// </summary>
        private void btnSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnSwitch.Text == "啟動")
                    btnSwitch.Text = "停止";
                else
                {
                    htTrade = new Hashtable();
                    btnSwitch.Text = "啟動";
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".btnSwitch_Click:" + ex.Message);
            }
        }

        /// <summary>
        /// Only logs the new ratio of the changed box; LinkOrders reads the current value each time
        /// it runs.
        /// </summary>
        private void udRateQty_ValueChanged(object sender, EventArgs e)
        {
            switch (((NumericUpDown)sender).Name)
            {
                case "udRateQty0":
                    PublicVar.FillDebugLog(Name + ".口數一變更:" + udRateQty0.Value.ToString());
                    return;
                case "udRateQty1":
                    PublicVar.FillDebugLog(Name + ".口數二變更:" + udRateQty1.Value.ToString());
                    return;
                case "udRateQty2":
                    PublicVar.FillDebugLog(Name + ".口數三變更:" + udRateQty2.Value.ToString());
                    return;
                case "udRateQty3":
                    PublicVar.FillDebugLog(Name + ".口數四變更:" + udRateQty3.Value.ToString());
                    return;

            }
        }

        /// <summary>
        /// Only logs the new tick offset; LinkOrders reads the current value each time it runs.
        /// </summary>
        private void upRateTick_ValueChanged(object sender, EventArgs e)
        {
            switch (((NumericUpDown)sender).Name)
            {
                case "udRateTick0":
                    PublicVar.FillDebugLog(Name + ".檔次一變更:" + udRateTick0.Value.ToString());
                    return;
                case "udRateTick1":
                    PublicVar.FillDebugLog(Name + ".檔次二變更:" + udRateTick1.Value.ToString());
                    return;
                case "udRateTick2":
                    PublicVar.FillDebugLog(Name + ".檔次三變更:" + udRateTick2.Value.ToString());
                    return;
                case "udRateTick3":
                    PublicVar.FillDebugLog(Name + ".檔次四變更:" + udRateTick3.Value.ToString());
                    return;

            }
        }

        /// <summary>
        /// Passes the TBitem of the ladder named by the button to DelBuyOrder; a button with any
        /// other name does nothing.
        /// </summary>
        private void btnDelBuy_Click(object sender, EventArgs e)
        {
            switch (((Button)sender).Name)
            {
                case "btnDelBuy0":
                    TradeBoxFunction.DelBuyOrder(TBitem[0]);
                    break;
                case "btnDelBuy1":
                    TradeBoxFunction.DelBuyOrder(TBitem[1]);
                    break;
                case "btnDelBuy2":
                    TradeBoxFunction.DelBuyOrder(TBitem[2]);
                    break;
                case "btnDelBuy3":
                    TradeBoxFunction.DelBuyOrder(TBitem[3]);
                    break;
            }

        }

        /// <summary>
        /// Passes the TBitem of the ladder named by the button to DelSellOrder; a button with any
        /// other name does nothing.
        /// </summary>
        private void btnDelSell_Click(object sender, EventArgs e)
        {
            switch (((Button)sender).Name)
            {
                case "btnDelSell0":
                    TradeBoxFunction.DelSellOrder(TBitem[0]); break;
                case "btnDelSell1":
                    TradeBoxFunction.DelSellOrder(TBitem[1]); break;
                case "btnDelSell2":
                    TradeBoxFunction.DelSellOrder(TBitem[2]); break;
                case "btnDelSell3":
                    TradeBoxFunction.DelSellOrder(TBitem[3]); break;
            }
        }

        /// <summary>
        /// Passes the TBitem of the ladder named by the button to DelAllOrder; a button with any
        /// other name does nothing.
        /// </summary>
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            switch (((Button)sender).Name)
            {
                case "btnDelAll0":
                    TradeBoxFunction.DelAllOrder(TBitem[0]); break;
                case "btnDelAll1":
                    TradeBoxFunction.DelAllOrder(TBitem[1]); break;
                case "btnDelAll2":
                    TradeBoxFunction.DelAllOrder(TBitem[2]); break;
                case "btnDelAll3":
                    TradeBoxFunction.DelAllOrder(TBitem[3]); break;
            }
        }

        /// <summary>
        /// A checked box shows and enables its ladder's grid with text "X"; an unchecked box hides
        /// and disables it with text "O". The same Checked state decides whether LinkOrders uses
        /// that ladder as a link target.
        /// </summary>
        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox myChk = (CheckBox)sender;
            switch (myChk.Name)
            {
                case "chkEnable0":
                    if (chkEnable0.Checked)
                    {
                        chkEnable0.Text = "X";
                        dgvTradeBox0.Enabled = true;
                        dgvTradeBox0.Visible = true;
                    }
                    else
                    {
                        chkEnable0.Text = "O";
                        dgvTradeBox0.Enabled = false;
                        dgvTradeBox0.Visible = false;
                    }
                    break;
                case "chkEnable1":
                    if (chkEnable1.Checked)
                    {

                        chkEnable1.Text = "X";
                        dgvTradeBox1.Enabled = true;
                        dgvTradeBox1.Visible = true;
                    }
                    else
                    {
                        chkEnable1.Text = "O";
                        dgvTradeBox1.Enabled = false;
                        dgvTradeBox1.Visible = false;

                    }
                    break;
                case "chkEnable2":
                    if (chkEnable2.Checked)
                    {
                        chkEnable2.Text = "X";
                        dgvTradeBox2.Enabled = true;
                        dgvTradeBox2.Visible = true;
                    }
                    else
                    {
                        chkEnable2.Text = "O";
                        dgvTradeBox2.Enabled = false;
                        dgvTradeBox2.Visible = false;
                    }
                    break;
                case "chkEnable3":
                    if (chkEnable3.Checked)
                    {
                        chkEnable3.Text = "X";
                        dgvTradeBox3.Enabled = true;
                        dgvTradeBox3.Visible = true;
                    }
                    else
                    {
                        chkEnable3.Text = "O";
                        dgvTradeBox3.Enabled = false;
                        dgvTradeBox3.Visible = false;
                    }
                    break;
            }

        }

        /// <summary>
        /// When disposing is true, disposes the components container if there is one, then lets the
        /// base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
