using System;

namespace ZalnoDor
{
    /// <summary>
    /// 閃電下單 of VersionModel D (丁下單匣): frmTradeBox whose layout keeps its hot commodities and
    /// hidden panes (HotCommodity, HotCommodityAlias, QueryStatus). frmMain neither pushes the MIT
    /// wizard to it nor counts it among the boxes that keep MIT on, so it offers no 觸價.
    /// </summary>
    public class frmTradeBox_D : frmTradeBox
    {
        public frmTradeBox_D(int formNo)
            : base(formNo)
        {
            // frmMain finds the box and its layout rows by this name.
            this.Name = "frmTradeBox_D";
        }

        protected override bool MITOffered
        {
            get { return false; }
        }
    }
}
