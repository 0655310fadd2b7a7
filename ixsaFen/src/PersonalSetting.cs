/*
 * Holds one user's display settings for the trading grids, plus the last chosen commodity and the
 * login user. The settings are back and fore colours and cell alignments for each named column
 * (match, MIT, buy, bid, price list, ask, sell, quote, averages, day high and low, previous day,
 * one-minute high and low, stop), and fonts for several panels. Every field is public with an
 * initializer, so a new instance already carries the defaults, and other code reads and writes the
 * fields directly. SetDefault reassigns most colour and alignment fields, the grid colour,
 * TradeBoxfont and LastCommodityArea to the same starting values. It leaves the stop-order colours
 * and alignments, the other fonts, the TradeBox text colours, the row height and the remaining
 * commodity and user fields untouched.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using Intelligence;
using Package;
using Smart;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Management;

namespace ixsaFen
{    
    /// <summary>
    /// Plain settings holder with no validation; any colour, font or alignment value may be
    /// assigned to any field.
    /// </summary>
    public class PersonalSetting
    {

        /// <summary>
        /// Last commodity kind as an integer starting at 0; SetDefault does not touch it, unlike
        /// LastCommodityArea, which it sets back to "0".
        /// </summary>
        public int LastCommodityKind = 0;
        /// <summary>
        /// Resets values in place rather than building a new instance, so every holder of this
        /// object sees the change; the values repeat the field initializers below, so changing a
        /// default means editing both places to keep a new instance and a reset one alike.
        /// </summary>
        public void SetDefault()
        {
            this.MatchBQtyBackColor = System.Drawing.Color.Orange;
            this.MITDelBQtyBackColor = System.Drawing.Color.White;
            this.MITBQtyBackColor = System.Drawing.Color.White;
            this.BuyQtyBackColor = System.Drawing.Color.White;
            this.BidQtyBackColor = System.Drawing.Color.LightPink;
            this.PriceListBackColor = System.Drawing.Color.LightYellow;
            this.AskQtyBackColor = System.Drawing.Color.LightGreen;
            this.SellQtyBackColor = System.Drawing.Color.White;

            this.MITDelSQtyBackColor = System.Drawing.Color.White;
            this.MITSQtyBackColor = System.Drawing.Color.White;
            this.QuoteBackColor = System.Drawing.Color.Yellow;
            // Only back colours exist for the average buy and sell columns; the class has no fore
            // colours for them.
            this.AvgBuyBackColor = System.Drawing.Color.Red;
            this.AvgSellBackColor = System.Drawing.Color.Green;
            this.DayHighPriceBackColor = System.Drawing.Color.Orange;
            this.DayLowPriceBackColor = System.Drawing.Color.GreenYellow;
            this.MatchSQtyBackColor = System.Drawing.Color.Orange;

            this.YesterDayPriceBackColor = System.Drawing.Color.Cyan;
            this.OneMinHighBackColor = System.Drawing.Color.LightSalmon;
            this.OneMinLowBackColor = System.Drawing.Color.LightGreen;

            this.MatchBQtyForeColor = System.Drawing.Color.Black;
            this.MITDelBQtyForeColor = System.Drawing.Color.Black;
            this.MITBQtyForeColor = System.Drawing.Color.Black;
            this.BuyQtyForeColor = System.Drawing.Color.Black;
            this.BidQtyForeColor = System.Drawing.Color.Black;
            this.PriceListForeColor = System.Drawing.Color.Black;
            this.AskQtyForeColor = System.Drawing.Color.Black;
            this.SellQtyForeColor = System.Drawing.Color.Black;
            this.MITDelSQtyForeColor = System.Drawing.Color.Black;
            this.MITSQtyForeColor = System.Drawing.Color.Black;
            this.QuoteForeColor = System.Drawing.Color.Red;

            this.DayHighPriceForeColor = System.Drawing.Color.Black;
            this.DayLowPriceForeColor = System.Drawing.Color.Black;
            this.MatchSQtyForeColor = System.Drawing.Color.Black;
            this.YesterDayPriceForeColor = System.Drawing.Color.Black; ;
            this.OneMinHighForeColor = System.Drawing.Color.Black; ;
            this.OneMinLowForeColor = System.Drawing.Color.Black; ;

            this.MatchBQtyAligh = DataGridViewContentAlignment.MiddleCenter;
            this.MITDelBQtyAlign = DataGridViewContentAlignment.MiddleCenter;
            this.MITBQtyAlign = DataGridViewContentAlignment.MiddleCenter;
            this.BuyQtyAlign = DataGridViewContentAlignment.MiddleCenter;
            this.BidQtyAlign = DataGridViewContentAlignment.MiddleCenter;

            this.PriceListAlign = DataGridViewContentAlignment.MiddleCenter;
            this.AskQtyAlign = DataGridViewContentAlignment.MiddleCenter;
            this.SellQtyAlign = DataGridViewContentAlignment.MiddleCenter;
            this.MITDelSQtyAlign = DataGridViewContentAlignment.MiddleCenter;
            this.MITSQtyAlign = DataGridViewContentAlignment.MiddleCenter;
            this.QuoteAlign = DataGridViewContentAlignment.MiddleCenter;

            this.DayHighPriceAlign = DataGridViewContentAlignment.MiddleCenter;
            this.DayLowPriceAlign = DataGridViewContentAlignment.MiddleCenter;
            this.AvgBuyAlign = DataGridViewContentAlignment.MiddleCenter;
            this.AvgSellAlign = DataGridViewContentAlignment.MiddleCenter;
            this.MatchSQtyAligh = DataGridViewContentAlignment.MiddleCenter;
            this.YesterDayPriceAlign = DataGridViewContentAlignment.MiddleCenter;
            this.OneMinLowAlign = DataGridViewContentAlignment.MiddleCenter;
            this.OneMinHighAlign = DataGridViewContentAlignment.MiddleCenter;

            this.TradeBoxGridColor = System.Drawing.Color.Gray;
            // Each call creates a new Font object and replaces the previous reference.
            this.TradeBoxfont = new System.Drawing.Font("細明體", 9F, System.Drawing.FontStyle.Regular);

            this.LastCommodityArea = "0";
        }

        /// <summary>
        /// Name of the logged-in user, empty until assigned; SetDefault keeps it.
        /// </summary>
        public string LoginUser = "";
        /// <summary>
        /// Grid row height, 19 by default; SetDefault keeps the current value.
        /// </summary>
        public int LanverelBoxRowHeight = 19;
        /// <summary>
        /// Starts as "TXF"; SetDefault leaves it unchanged.
        /// </summary>
        public string LastCommodityName = "TXF";

        /// <summary>
        /// Back colours per grid column: the match columns start orange, bid light pink, ask light
        /// green, the price list light yellow, and the buy, sell and MIT columns white.
        /// </summary>
        public System.Drawing.Color MatchBQtyBackColor = System.Drawing.Color.Orange;
        public System.Drawing.Color MITDelBQtyBackColor = System.Drawing.Color.White;
        public System.Drawing.Color MITBQtyBackColor = System.Drawing.Color.White;
        public System.Drawing.Color BuyQtyBackColor = System.Drawing.Color.White;
        public System.Drawing.Color BidQtyBackColor = System.Drawing.Color.LightPink;
        public System.Drawing.Color PriceListBackColor = System.Drawing.Color.LightYellow;
        public System.Drawing.Color AskQtyBackColor = System.Drawing.Color.LightGreen;
        public System.Drawing.Color SellQtyBackColor = System.Drawing.Color.White;
        public System.Drawing.Color MITDelSQtyBackColor = System.Drawing.Color.White;
        public System.Drawing.Color MITSQtyBackColor = System.Drawing.Color.White;
        public System.Drawing.Color QuoteBackColor = System.Drawing.Color.Yellow;
        public System.Drawing.Color AvgBuyBackColor = System.Drawing.Color.Red;
        public System.Drawing.Color AvgSellBackColor = System.Drawing.Color.Green;
        public System.Drawing.Color DayHighPriceBackColor = System.Drawing.Color.Orange;
        public System.Drawing.Color DayLowPriceBackColor = System.Drawing.Color.GreenYellow;
        public System.Drawing.Color MatchSQtyBackColor = System.Drawing.Color.Orange;
        public System.Drawing.Color YesterDayPriceBackColor = System.Drawing.Color.Cyan;
        public System.Drawing.Color OneMinHighBackColor = System.Drawing.Color.LightSalmon;
        public System.Drawing.Color OneMinLowBackColor = System.Drawing.Color.LightGreen;
        /// <summary>
        /// The stop-order buy and sell back colours are set only here, by their initializers, so
        /// SetDefault keeps any change the user made to them.
        /// </summary>
        public System.Drawing.Color StopBQtyBackColor = System.Drawing.Color.LavenderBlush;
        public System.Drawing.Color StopSQtyBackColor = System.Drawing.Color.LightCyan;

        /// <summary>
        /// Fore colours all start black except QuoteForeColor, which starts red.
        /// </summary>
        public System.Drawing.Color MatchBQtyForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color MITDelBQtyForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color MITBQtyForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color BuyQtyForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color BidQtyForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color PriceListForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color AskQtyForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color SellQtyForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color MITDelSQtyForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color MITSQtyForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color QuoteForeColor = System.Drawing.Color.Red;
        public System.Drawing.Color DayHighPriceForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color DayLowPriceForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color MatchSQtyForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color YesterDayPriceForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color OneMinHighForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color OneMinLowForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color StopBQtyForeColor = System.Drawing.Color.Black;
        public System.Drawing.Color StopSQtyForeColor = System.Drawing.Color.Black;

        /// <summary>
        /// Every alignment starts as MiddleCenter; the two fields spelled Aligh belong to the match
        /// buy and match sell columns.
        /// </summary>
        public DataGridViewContentAlignment MatchBQtyAligh = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment MITDelBQtyAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment MITBQtyAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment BuyQtyAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment BidQtyAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment PriceListAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment AskQtyAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment SellQtyAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment MITDelSQtyAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment MITSQtyAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment QuoteAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment DayHighPriceAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment DayLowPriceAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment AvgBuyAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment AvgSellAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment MatchSQtyAligh = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment YesterDayPriceAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment OneMinHighAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment OneMinLowAlign = DataGridViewContentAlignment.MiddleCenter;
        /// <summary>
        /// Like the stop colours, the stop alignments are not reset by SetDefault.
        /// </summary>
        public DataGridViewContentAlignment StopBQtyAlign = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewContentAlignment StopSQtyAlign = DataGridViewContentAlignment.MiddleCenter;

        /// <summary>
        /// Grid line colour for the trade box, set back to gray by SetDefault.
        /// </summary>
        public System.Drawing.Color TradeBoxGridColor = System.Drawing.Color.Gray;
        public System.Drawing.Font TradeBoxfont = new System.Drawing.Font("細明體", 9F, System.Drawing.FontStyle.Regular);
        /// <summary>
        /// The list, match, OI, summary and offset fonts are never reset by SetDefault; of all the
        /// fonts, only TradeBoxfont is.
        /// </summary>
        public System.Drawing.Font TradeListFont = new System.Drawing.Font("細明體", 9F, System.Drawing.FontStyle.Regular);
        public System.Drawing.Font TradeMatchFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
        public System.Drawing.Font OIFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
        public System.Drawing.Font OISummaryFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
        public System.Drawing.Font OrderSummaryFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
        public System.Drawing.Font OffsetDetailFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
        public System.Drawing.Font enUSFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular);

        /// <summary>
        /// Bold 10-point fonts for the label and value text of the real-time, average price and
        /// total P/L areas; text and value have separate fields so each can be changed alone.
        /// </summary>
        public System.Drawing.Font TradeBoxRealTimeTextFont = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold);
        public System.Drawing.Font TradeBoxRealTimeValueFont = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold);
        public System.Drawing.Font TradeBoxAvgPriceTextFont = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold);
        public System.Drawing.Font TradeBoxAvgPriceValueFont = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold);
        public System.Drawing.Font TradeBoxTotalPLTextFont = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold);
        public System.Drawing.Font TradeBoxTotalPLValueFont = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold);
        public System.Drawing.Font TradeBoxTotalenUSFont = new System.Drawing.Font("Segoe UI Symbol", 10F, System.Drawing.FontStyle.Bold);
        public System.Drawing.Font TradeBox10enUSFont = new System.Drawing.Font("Segoe UI Symbol", 10F, System.Drawing.FontStyle.Bold);

        /// <summary>
        /// Text colours for those same areas start black and, like their fonts, are not reset by
        /// SetDefault.
        /// </summary>
        public System.Drawing.Color TradeBoxRealTimeTextColor = System.Drawing.Color.Black;
        public System.Drawing.Color TradeBoxRealTimeValueColor = System.Drawing.Color.Black;
        public System.Drawing.Color TradeBoxAvgPriceTextColor = System.Drawing.Color.Black;
        public System.Drawing.Color TradeBoxAvgPriceValueColor = System.Drawing.Color.Black;
        public System.Drawing.Color TradeBoxTotalPLTextColor = System.Drawing.Color.Black;
        public System.Drawing.Color TradeBoxTotalPLValueColor = System.Drawing.Color.Black;

        /// <summary>
        /// Last selected area kept as a string, starting at "0"; SetDefault sets it back to "0".
        /// </summary>
        public string LastCommodityArea = "0";
    }
}
