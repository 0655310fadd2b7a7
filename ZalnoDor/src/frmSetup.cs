/*
 * Lets the user edit a shared settings object and saves it. On load, the controls are filled from
 * PublicVar.fn. On OK, the twelve quantity keys are checked first, the control values are copied
 * back into that object, and SaveSpecialFunction stores them in row 0 of PublicVar.dsSpecialFun
 * and writes the whole dataset. PublicVar.onFrmSetupEvent is raised only after that write returns.
 * Any exception in the OK path is shown on labErr and the dialog stays open.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalnoDor
{
    /// <summary>
    /// 系統設定: edits the SpecialFun options of PublicVar.fn, writes them to Log\SpecialFunction.xml
    /// and tells the open trade boxes through PublicVar.onFrmSetupEvent.
    /// </summary>
    public partial class frmSetup : Form
    {
        /// <summary>
        /// Holds txtKey1..txtKey12 in order, so index i pairs with fn.Key(i+1). The load loop and
        /// the OK validation both rely on that pairing, and the error message shows i+1.
        /// </summary>
        private TextBox[] txtKeys;

        public frmSetup()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the designer creates the text boxes
            // there. Any earlier, the array would hold nulls.
            txtKeys = new TextBox[] { txtKey1, txtKey2, txtKey3, txtKey4, txtKey5, txtKey6, txtKey7, txtKey8, txtKey9, txtKey10, txtKey11, txtKey12 };
        }

        /// <summary>
        /// Copies each setting into its control. If any line throws, the message is logged and the
        /// remaining controls keep their designer values.
        /// </summary>
        private void frmSetup_Load(object sender, EventArgs e)
        {
            try
            {
                UserDefineFunction fn = PublicVar.fn;
                chkVoice.Checked = fn.Voice;
                txtDealReportVoicePath.Text = fn.DealReportVoicePath;
                chkOrderReportVoice.Checked = fn.OrderReportVoice;
                txtOrderReportVoicePath.Text = fn.OrderReportVoicePath;
                chkDisconnectVoice.Checked = fn.DisconnectVoice;
                txtDisconnectVoicePath.Text = fn.DisconnectVoicePath;

                chkKeyFun.Checked = fn.KeyFun;
                chkBSdel.Checked = fn.BSdel;
                // The order must match txtKeys so that the loop below puts Key1 into txtKey1 and
                // so on.
                string[] keys = { fn.Key1, fn.Key2, fn.Key3, fn.Key4, fn.Key5, fn.Key6, fn.Key7, fn.Key8, fn.Key9, fn.Key10, fn.Key11, fn.Key12 };
                for (int i = 0; i < txtKeys.Length; i++)
                {
                    txtKeys[i].Text = keys[i];
                }

                chkAutoReConnect.Checked = fn.AutoReConnect;
                // NumericUpDown.Value throws if set outside Minimum..Maximum, so the stored value
                // is clamped first. For example, with a range of 1..60, a stored 0 shows as 1 and
                // a stored 90 shows as 60. The same clamping is used for the two boxes below.
                nudAutoReConnectGap.Value = Math.Max(nudAutoReConnectGap.Minimum, Math.Min(nudAutoReConnectGap.Maximum, fn.AutoReConnectGap));
                chkOffset.Checked = fn.Offset;
                nudOffsetTickNum.Value = Math.Max(nudOffsetTickNum.Minimum, Math.Min(nudOffsetTickNum.Maximum, fn.OffsetTickNum));
                chkQtyMaximum.Checked = fn.QtyMaximum;
                nudQtyMaximumNum.Value = Math.Max(nudQtyMaximumNum.Minimum, Math.Min(nudQtyMaximumNum.Maximum, fn.QtyMaximumNum));
                chkComfirmBeforeSendOrder.Checked = fn.ComfirmBeforeSendOrder;
                // Both radio buttons are set, so exactly one is checked whatever the designer
                // default was.
                rbNormalMarketOrder.Checked = fn.isNormalMarketOrder;
                rbTouchMarketOrder.Checked = !fn.isNormalMarketOrder;

                chkShowQuantityOfQuoteInTradeBox.Checked = fn.ShowQuantityOfQuoteInTradeBox;
                chkShowNetOffsetGLInTradeBox.Checked = fn.ShowNetOffsetGLInTradeBox;
                chkShowQuantityHotKeyInTradeBox.Checked = fn.ShowQuantityHotKeyInTradeBox;
                chkShowClockInTradeBox.Checked = fn.ShowClockInTradeBox;
                chkShowAveragePrice.Checked = fn.ShowAveragePrice;
                chkLanverelQtyCumMode.Checked = fn.LanverelQtyCumMode;
                chkMatchPriceSPMode.Checked = fn.MatchPriceSPMode;
                chkChangePriceFuntion.Checked = fn.ChangePriceFuntion;
                chkAutoCancelMIT.Checked = fn.AutoCancelMIT;
                chkSaveTradeBoxItems.Checked = fn.SaveTradeBoxItems;
                chkMarketBtnVisible.Checked = fn.MarketBtnVisible;
                chkMarketBtnLarge.Checked = fn.MarketBtnLarge;
                // 部位顯示: 0 舊版 (PositionModeEnum.old), 1 新版; 報價顯示: 1 置中 (ModeType.Center), 0 不置中.
                cbPositionDisplayMode.SelectedIndex = fn.PositionDisplayMode == PositionModeEnum.old ? 0 : 1;
                cbQuoteDisplayMode.SelectedIndex = fn.QuoteDisplayMode == ModeType.Center ? 1 : 0;
            }
            catch (Exception ex)
            {
                // The error is only logged and the form still opens, so a failure here is silent
                // to the user.
                PublicVar.FillDebugLog(this.Name + ".frmSetup_Load:" + ex.Message);
            }
        }

        /// <summary>
        /// 選擇音效檔 (wav) into the path box beside the button.
        /// </summary>
        private void btnVoicePath_Click(object sender, EventArgs e)
        {
            // Chooses the target box from the clicked button. Any sender other than the deal or
            // order button falls through to the disconnect path box.
            TextBox txtPath = sender == btnDealReportVoice ? txtDealReportVoicePath : sender == btnOrderReportVoice ? txtOrderReportVoicePath : txtDisconnectVoicePath;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "音效檔 (*.wav)|*.wav|所有檔案 (*.*)|*.*";
                // If the dialog is cancelled, the existing path text stays unchanged.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtPath.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// Validates, copies the controls into fn, saves, notifies, and then closes with
        /// DialogResult.OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clears any message left by an earlier failed attempt.
            labErr.Text = "";
            // A quantity key is empty (no button) or a whole number of lots.
            for (int i = 0; i < txtKeys.Length; i++)
            {
                int qty;
                string text = txtKeys[i].Text.Trim();
                // Blank or whitespace-only text is allowed. For example, "5" passes, while "0",
                // "-3", "1.5", "abc" and numbers beyond int range are rejected, the last because
                // TryParse fails.
                if (text != "" && (!int.TryParse(text, out qty) || qty <= 0))
                {
                    labErr.Text = "數量快速鍵" + (i + 1) + "須為正整數";
                    txtKeys[i].Focus();
                    // Returning here happens before any fn property is assigned. A bad key
                    // therefore leaves the settings and the file untouched, and the form stays
                    // open with focus on that box.
                    return;
                }
            }
            try
            {
                UserDefineFunction fn = PublicVar.fn;
                fn.Voice = chkVoice.Checked;
                fn.DealReportVoicePath = txtDealReportVoicePath.Text.Trim();
                fn.OrderReportVoice = chkOrderReportVoice.Checked;
                fn.OrderReportVoicePath = txtOrderReportVoicePath.Text.Trim();
                fn.DisconnectVoice = chkDisconnectVoice.Checked;
                fn.DisconnectVoicePath = txtDisconnectVoicePath.Text.Trim();

                fn.KeyFun = chkKeyFun.Checked;
                fn.BSdel = chkBSdel.Checked;
                // The trimmed text is what gets stored, which matches what was validated: " 5 " is
                // saved as "5".
                fn.Key1 = txtKey1.Text.Trim();
                fn.Key2 = txtKey2.Text.Trim();
                fn.Key3 = txtKey3.Text.Trim();
                fn.Key4 = txtKey4.Text.Trim();
                fn.Key5 = txtKey5.Text.Trim();
                fn.Key6 = txtKey6.Text.Trim();
                fn.Key7 = txtKey7.Text.Trim();
                fn.Key8 = txtKey8.Text.Trim();
                fn.Key9 = txtKey9.Text.Trim();
                fn.Key10 = txtKey10.Text.Trim();
                fn.Key11 = txtKey11.Text.Trim();
                fn.Key12 = txtKey12.Text.Trim();

                fn.AutoReConnect = chkAutoReConnect.Checked;
                // The (int) cast drops any fractional part of the decimal Value.
                fn.AutoReConnectGap = (int)nudAutoReConnectGap.Value;
                fn.Offset = chkOffset.Checked;
                fn.OffsetTickNum = (int)nudOffsetTickNum.Value;
                fn.QtyMaximum = chkQtyMaximum.Checked;
                fn.QtyMaximumNum = (int)nudQtyMaximumNum.Value;
                fn.ComfirmBeforeSendOrder = chkComfirmBeforeSendOrder.Checked;
                // Only the normal-order button is read; the touch option is stored as false.
                fn.isNormalMarketOrder = rbNormalMarketOrder.Checked;

                fn.ShowQuantityOfQuoteInTradeBox = chkShowQuantityOfQuoteInTradeBox.Checked;
                fn.ShowNetOffsetGLInTradeBox = chkShowNetOffsetGLInTradeBox.Checked;
                fn.ShowQuantityHotKeyInTradeBox = chkShowQuantityHotKeyInTradeBox.Checked;
                fn.ShowClockInTradeBox = chkShowClockInTradeBox.Checked;
                fn.ShowAveragePrice = chkShowAveragePrice.Checked;
                fn.LanverelQtyCumMode = chkLanverelQtyCumMode.Checked;
                fn.MatchPriceSPMode = chkMatchPriceSPMode.Checked;
                fn.ChangePriceFuntion = chkChangePriceFuntion.Checked;
                fn.AutoCancelMIT = chkAutoCancelMIT.Checked;
                fn.SaveTradeBoxItems = chkSaveTradeBoxItems.Checked;
                fn.MarketBtnVisible = chkMarketBtnVisible.Checked;
                fn.MarketBtnLarge = chkMarketBtnLarge.Checked;
                fn.PositionDisplayMode = cbPositionDisplayMode.SelectedIndex == 0 ? PositionModeEnum.old : 1;
                fn.QuoteDisplayMode = cbQuoteDisplayMode.SelectedIndex == 1 ? ModeType.Center : 0;

                // The fn properties are already assigned at this point. If the save throws, the
                // in-memory values stay changed, but the event below is not raised.
                SaveSpecialFunction(fn);
                // Only the voice flag, the key on/off flag, the twelve keys and BSdel are passed.
                // Listeners get no other changed settings through this call.
                PublicVar.onFrmSetupEvent(fn.Voice, fn.KeyFun, fn.Key1, fn.Key2, fn.Key3, fn.Key4, fn.Key5, fn.Key6, fn.Key7, fn.Key8, fn.Key9, fn.Key10, fn.Key11, fn.Key12, fn.BSdel);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".btnOK_Click:" + ex.Message);
                // The failure is shown on the form, and the return keeps the dialog open.
                labErr.Text = "設定儲存失敗:" + ex.Message;
                return;
            }
            // This is reached only when validation, save and the event call all finished without
            // an exception.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Row 0 of table SpecialFun (the row ReadSpecialFunction reads) gets the edited values; the
        /// other columns keep theirs. The file is written at once, not only at exit.
        /// </summary>
        private void SaveSpecialFunction(UserDefineFunction fn)
        {
            // With an empty dataset, the table returned by ixsaFen.Function.SpecialFun() is added
            // so that Tables[0] exists.
            if (PublicVar.dsSpecialFun.Tables.Count == 0)
            {
                PublicVar.dsSpecialFun.Tables.Add(ixsaFen.Function.SpecialFun());
            }
            DataTable dt = PublicVar.dsSpecialFun.Tables[0];
            // Reuses the first row when there is one; otherwise a new row is created that is not
            // yet in the table. Rows after the first are never changed.
            DataRow dr = dt.Rows.Count > 0 ? dt.Rows[0] : dt.NewRow();
            dr["Voice"] = fn.Voice;
            dr["DealReportVoicePath"] = fn.DealReportVoicePath;
            dr["OrderReportVoice"] = fn.OrderReportVoice;
            dr["OrderReportVoicePath"] = fn.OrderReportVoicePath;
            dr["DisconnectVoice"] = fn.DisconnectVoice;
            dr["DisconnectVoicePath"] = fn.DisconnectVoicePath;
            dr["KeyFun"] = fn.KeyFun;
            dr["BSdel"] = fn.BSdel;
            dr["Key1"] = fn.Key1;
            dr["Key2"] = fn.Key2;
            dr["Key3"] = fn.Key3;
            dr["Key4"] = fn.Key4;
            dr["Key5"] = fn.Key5;
            dr["Key6"] = fn.Key6;
            dr["Key7"] = fn.Key7;
            dr["Key8"] = fn.Key8;
            dr["Key9"] = fn.Key9;
            dr["Key10"] = fn.Key10;
            dr["Key11"] = fn.Key11;
            dr["Key12"] = fn.Key12;
            dr["AutoReConnect"] = fn.AutoReConnect;
            dr["AutoReConnectGap"] = fn.AutoReConnectGap;
            dr["Offset"] = fn.Offset;
            dr["OffsetTickNum"] = fn.OffsetTickNum;
            dr["QtyMaximum"] = fn.QtyMaximum;
            dr["QtyMaximumNum"] = fn.QtyMaximumNum;
            dr["ComfirmBeforeSendOrder"] = fn.ComfirmBeforeSendOrder;
            dr["isNormalMarketOrder"] = fn.isNormalMarketOrder;
            dr["ShowQuantityOfQuoteInTradeBox"] = fn.ShowQuantityOfQuoteInTradeBox;
            dr["ShowNetOffsetGLInTradeBox"] = fn.ShowNetOffsetGLInTradeBox;
            dr["ShowQuantityHotKeyInTradeBox"] = fn.ShowQuantityHotKeyInTradeBox;
            dr["ShowClockInTradeBox"] = fn.ShowClockInTradeBox;
            dr["ShowAveragePrice"] = fn.ShowAveragePrice;
            dr["LanverelQtyCumMode"] = fn.LanverelQtyCumMode;
            dr["MatchPriceSPMode"] = fn.MatchPriceSPMode;
            dr["ChangePriceFuntion"] = fn.ChangePriceFuntion;
            dr["AutoCancelMIT"] = fn.AutoCancelMIT;
            dr["SaveTradeBoxItems"] = fn.SaveTradeBoxItems;
            dr["MarketBtnVisible"] = fn.MarketBtnVisible;
            dr["MarketBtnLarge"] = fn.MarketBtnLarge;
            // Both enum values are cast to short before being stored in their columns.
            dr["PositionDisplayMode"] = (short)fn.PositionDisplayMode;
            dr["QuoteDisplayMode"] = (short)fn.QuoteDisplayMode;
            // A row from NewRow stays Detached until it is added. The existing row is not added
            // again, because adding a row already in the table throws.
            if (dr.RowState == DataRowState.Detached)
            {
                dt.Rows.Add(dr);
            }
            // WriteXml writes every table in the dataset to the path built from pathLog and
            // SpecialFunFile. Any IO exception goes up to btnOK_Click's catch.
            PublicVar.dsSpecialFun.WriteXml(PublicVar.pathLog + @"\" + PublicVar.SpecialFunFile);
        }
    }
}
