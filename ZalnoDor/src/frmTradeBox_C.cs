using System;

namespace ZalnoDor
{
    /// <summary>
    /// 閃電下單 of VersionModel C (丙下單匣): the ladder, its orders, modes and hotkeys are frmTradeBox's.
    /// frmMain pushes the MIT wizard to it (ChangeMITData) and saves its account, commodity and order
    /// settings in the layout; PublicVar.TrialFeeAndTax figures its fills' fees and tax.
    /// </summary>
    public class frmTradeBox_C : frmTradeBox
    {
        public frmTradeBox_C(int formNo)
            : base(formNo)
        {
            // frmMain finds the box and its layout rows by this name.
            this.Name = "frmTradeBox_C";
        }
    }
}
