/*
 * Holds the special-function options as public, mutable fields with start values and no logic of
 * their own, grouped by the section comments below. System.Drawing supplies Color for the colour
 * fields; every other field is a bool, int or string.
 */
using System.Drawing;

namespace ZalnoDor
{
    /// <summary>
    /// 特殊功能設定 (PublicVar.fn): the user options of table SpecialFun in Log\SpecialFunction.xml,
    /// filled by PublicVar.ReadSpecialFunction. The start values are the ones ReadSpecialFunction
    /// uses for an empty cell, so a file without rows gives the same settings as a row of nulls.
    /// </summary>
    public class UserDefineFunction
    {
        //---聲音---//
        public bool Voice = false;
        public bool OrderReportVoice = false;
        public string OrderReportVoicePath = "";
        public string DealReportVoicePath = "";
        public bool DisconnectVoice = false;
        public string DisconnectVoicePath = "";

        //---數量快速鍵 Key1~Key12---//
        public bool KeyFun = false;
        /// <summary>
        /// All twelve key strings start empty; no format or range is checked here.
        /// </summary>
        public string Key1 = "";
        public string Key2 = "";
        public string Key3 = "";
        public string Key4 = "";
        public string Key5 = "";
        public string Key6 = "";
        public string Key7 = "";
        public string Key8 = "";
        public string Key9 = "";
        public string Key10 = "";
        public string Key11 = "";
        public string Key12 = "";
        public bool AddKeyForQtyConfirm = false;
        public bool BSdel = false;

        //---斷線重連---//
        public bool AutoReConnect = true;
        /// <summary>
        /// This is a plain int with no bounds applied in this class. It keeps its value even while
        /// AutoReConnect is false.
        /// </summary>
        public int AutoReConnectGap = 5;

        //---下單匣---//
        public bool Offset = false;
        /// <summary>
        /// The tick count is kept even when Offset is false, so switching Offset on uses 3 until it
        /// is changed.
        /// </summary>
        public int OffsetTickNum = 3;
        public bool ChangePriceFuntion = false;
        /// <summary>
        /// These two modes are raw ints rather than an enum, so any integer can be stored. Both
        /// start at 1.
        /// </summary>
        public int PositionDisplayMode = 1;
        public int QuoteDisplayMode = 1;
        public bool QtyMaximum = false;
        /// <summary>
        /// The limit 100 is held independently of QtyMaximum, which starts false.
        /// </summary>
        public int QtyMaximumNum = 100;
        public bool ShowAveragePrice = false;
        public bool LanverelQtyCumMode = false;
        public bool ShowMarketQty = false;
        public bool SaveTradeBoxItems = false;
        public bool AutoCancelMIT = false;
        /// <summary>
        /// Unlike most flags in this group, this one, ShowNetOffsetGLInTradeBox,
        /// ShowClockInTradeBox, MarketBtnVisible and isNormalMarketOrder start true.
        /// </summary>
        public bool ShowQuantityOfQuoteInTradeBox = true;
        public bool ShowNetOffsetGLInTradeBox = true;
        public bool ShowQuantityHotKeyInTradeBox = false;
        public bool ShowClockInTradeBox = true;
        public bool MarketBtnLarge = false;
        public bool MarketBtnVisible = true;
        public bool IndexPriceShown = false;
        public bool FocusPriceShown = false;
        public bool ComfirmBeforeSendOrder = false;
        public bool isCleanOrderBeforeClose = false;
        public bool isNormalMarketOrder = true;

        //---價差下單 (上次使用的設定)---//
        public int SpreadAddTickNum = 0;
        public int SpreadTickGapNum = 0;
        public string SpreadType = "";

        //---成交價順逆勢顏色---//
        public bool MatchPriceSPMode = false;
        /// <summary>
        /// The two cases differ only in back colour, Pink against PaleGreen; both fore colours are
        /// Red.
        /// </summary>
        public Color HomeopathicBackColor = Color.Pink;
        public Color HomeopathicForeColor = Color.Red;
        public Color ContrarianBackColor = Color.PaleGreen;
        public Color ContrarianForeColor = Color.Red;

        //---部位監控顏色---//
        public Color PositionMonitorAskBackColor = Color.SkyBlue;
        public Color PositionMonitorAskForeColor = Color.Black;
        public Color PositionMonitorBidBackColor = Color.Pink;
        public Color PositionMonitorBidForeColor = Color.Black;
        public bool PositionMonitorQtyAbs = false;

        //---委託回報顏色 (DefaultColor 為 true 時不使用)---//
        public bool DefaultColor = true;
        /// <summary>
        /// FromArgb with three arguments gives alpha 255, so all these colours are fully opaque.
        /// Bid working, all-match and all-delete share red text (211, 7, 7) on white.
        /// </summary>
        public Color ForeColorBidWorking = Color.FromArgb(211, 7, 7);
        public Color BackColorBidWorking = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Failed orders on both sides share White text on Navy, unlike the other states.
        /// </summary>
        public Color ForeColorBidFail = Color.White;
        public Color BackColorBidFail = Color.Navy;
        public Color ForeColorBidAllMatch = Color.FromArgb(211, 7, 7);
        public Color BackColorBidAllMatch = Color.FromArgb(255, 255, 255);
        public Color ForeColorBidAllDelete = Color.FromArgb(211, 7, 7);
        public Color BackColorBidAllDelete = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Ask working, all-match and all-delete share green text (1, 127, 1) on white, the
        /// counterpart of the red Bid colours.
        /// </summary>
        public Color ForeColorAskWorking = Color.FromArgb(1, 127, 1);
        public Color BackColorAskWorking = Color.FromArgb(255, 255, 255);
        public Color ForeColorAskFail = Color.White;
        public Color BackColorAskFail = Color.Navy;
        public Color ForeColorAskAllMatch = Color.FromArgb(1, 127, 1);
        public Color BackColorAskAllMatch = Color.FromArgb(255, 255, 255);
        public Color ForeColorAskAllDelete = Color.FromArgb(1, 127, 1);
        public Color BackColorAskAllDelete = Color.FromArgb(255, 255, 255);
    }
}
