using System;
using System.Data;
using System.Windows.Forms;

namespace ZalnoDor
{
    /// <summary>
    /// 閃電下單 of VersionModel B (乙下單匣): frmTradeBox with version B's 舖價 hotkeys. Its 舖單 check box
    /// also shows the spread bar (frmSpreadBar) at the box's left, where a key, its ticks and quantity
    /// are saved per side (Kind B8 rows of the hotkey table, tagged with the box's FormNo); the 舖價
    /// keys fire only on the sides whose bar switch runs. frmMain removes the B8 rows at start and close.
    /// </summary>
    public class frmTradeBox_B : frmTradeBox
    {
        private frmSpreadBar SpreadBar = null;

        public frmTradeBox_B(int formNo)
            : base(formNo)
        {
            // frmMain finds the box and its layout rows by this name.
            this.Name = "frmTradeBox_B";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TradeBoxFunction.onPressSpreadHotKey += new TradeBoxFunction.PressSpreadHotKeyHandle(TradeBoxFunction_onPressSpreadHotKey);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            TradeBoxFunction.onPressSpreadHotKey -= new TradeBoxFunction.PressSpreadHotKeyHandle(TradeBoxFunction_onPressSpreadHotKey);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// 舖單: the ladder clicks spread as in frmTradeBox while a 舖單設定 is made, and the spread bar
        /// shows while it is checked.
        /// </summary>
        protected override void chkSpread_CheckedChanged(object sender, EventArgs e)
        {
            bool spread = ((CheckBox)sender).Checked;
            TBitem.SpreadFlag = spread && TBitem.SpreadAddTickNum > 0;
            if (spread)
            {
                if (SpreadBar == null || SpreadBar.IsDisposed)
                {
                    SpreadBar = new frmSpreadBar(FormNo, TBitem.Symbol);
                }
                SpreadBar.Show(this);
                SpreadBar.SetLocation(this.Top, this.Left, this.Height);
            }
            else if (SpreadBar != null && !SpreadBar.IsDisposed)
            {
                SpreadBar.Hide();
            }
        }

        protected override bool SpreadKeyEnabled(string side)
        {
            return SpreadBar != null && !SpreadBar.IsDisposed && SpreadBar.Visible && (side == "B" ? SpreadBar.BuyValid : SpreadBar.SellValid);
        }

        /// <summary>
        /// The bar's keys follow the box to its new commodity.
        /// </summary>
        public override void ChangeTradeBoxData(string symbol)
        {
            base.ChangeTradeBoxData(symbol);
            if (SpreadBar != null && !SpreadBar.IsDisposed)
            {
                SpreadBar.SetSymbol(TBitem.Symbol);
            }
        }

        /// <summary>
        /// A B8 key pressed in a box of another commodity (TradeBoxFunction.PressSpreadHotKey): the box
        /// whose bar saved it sends its orders on this box's ladder.
        /// </summary>
        private void TradeBoxFunction_onPressSpreadHotKey(string skey, string symbol, string side, string memo)
        {
            try
            {
                DataRow row = PublicVar.dsShortKey.Tables["ShortKey"].Rows.Find(skey);
                if (row == null || row["Price"].ToString() != FormNo.ToString() || symbol != TBitem.Symbol || TradeInfo == null)
                    return;
                int qty = TBitem.Qty;
                TradeBoxFunction.ShortKeyAction(ref TBitem, skey, qty.ToString(), TradeInfo, SpreadKeyEnabled("B"), SpreadKeyEnabled("S"));
                TBitem.Qty = qty;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(Name + ".TradeBoxFunction_onPressSpreadHotKey:" + ex.Message);
            }
        }
    }
}
