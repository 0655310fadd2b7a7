/*
 * Provides a DataGridView cell that paints itself from its own public fields instead of the cell
 * style's colors. GetSetting picks BackColor, ForeColor, ButtonColor, Alignment and BorderEnable
 * from the is-flags, the side BS and the PublicVar.ps and PublicVar.fn settings. Paint then fills
 * the background, draws the grid border, adds an inset rectangle when BorderEnable is set, and
 * draws the value text. Callers set the flags and call GetSetting before painting for new colors
 * to take effect.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalnoDor
{
    public class LanverelDataGridViewCell : DataGridViewCell
    {
        /// <summary>
        /// "B" selects the buy colors for average-price cells; any other value selects the sell
        /// colors.
        /// </summary>
        public string        BS              = "B";
        /// <summary>
        /// Starting values are read from PublicVar.ps when the cell is created, so later settings
        /// changes reach the cell only through GetSetting.
        /// </summary>
        public Color         BackColor       = PublicVar.ps.PriceListBackColor;
        public Color         ForeColor       = PublicVar.ps.PriceListForeColor;
        public DataGridViewContentAlignment Alignment    = PublicVar.ps.PriceListAlign;

        public Color ButtonColor = PublicVar.ps.QuoteBackColor;
        public bool isQuotePrice = false;
        public bool isAvgPrice = false;
        public bool isDayHighPrice = false;
        public bool isDayLowPrice = false;
        public bool isFocusPrice = false;
        public bool isUpWard = false;
        public bool isDownWard = false;
        /// <summary>
        /// Left offset in pixels for the text, used only when Alignment is neither MiddleLeft nor
        /// MiddleRight.
        /// </summary>
        public int Pad = 0;
        public bool BorderEnable = false;	// For positive / negative price border.
        /// <summary>
        /// A quote-price cell that is also an average price gets the inner rectangle, and in
        /// MatchPriceSPMode the up or down colors go on that rectangle. A plain quote price puts
        /// those colors on the whole cell. Outside quotes, average price wins over day low, then
        /// day high, then focus. An exception leaves the fields as far as they were set.
        /// </summary>
        public void GetSetting()
        {
            try
            {
                // Reset first, so a cell that stops being an average or focus cell loses its inner
                // rectangle.
                BorderEnable = false;
                ButtonColor = PublicVar.ps.QuoteBackColor;

                if (isQuotePrice)
                {
                    if (isAvgPrice)
                    {
                        BorderEnable = true;
                        ForeColor = PublicVar.ps.QuoteForeColor;
                        if (PublicVar.fn.MatchPriceSPMode && isUpWard)
                        {
                            ForeColor = PublicVar.fn.HomeopathicForeColor;
                            ButtonColor = PublicVar.fn.HomeopathicBackColor;
                        }
                        else if (PublicVar.fn.MatchPriceSPMode && isDownWard)
                        {
                            ForeColor = PublicVar.fn.ContrarianForeColor;
                            ButtonColor = PublicVar.fn.ContrarianBackColor;
                        }
                        if (BS == "B")
                        {
                            BackColor = PublicVar.ps.AvgBuyBackColor;
                            Alignment = PublicVar.ps.AvgBuyAlign;
                        }
                        else
                        {
                            BackColor = PublicVar.ps.AvgSellBackColor;
                            Alignment = PublicVar.ps.AvgSellAlign;
                        }
                    }
                    else
                    {
                        if (PublicVar.fn.MatchPriceSPMode && isUpWard)
                        {
                            BackColor = PublicVar.fn.HomeopathicBackColor;
                            ForeColor = PublicVar.fn.HomeopathicForeColor;
                        }
                        else if (PublicVar.fn.MatchPriceSPMode && isDownWard)
                        {
                            BackColor = PublicVar.fn.ContrarianBackColor;
                            ForeColor = PublicVar.fn.ContrarianForeColor;
                        }
                        else
                        {
                            BackColor = PublicVar.ps.QuoteBackColor;
                            ForeColor = PublicVar.ps.QuoteForeColor;
                        }
                        Alignment = PublicVar.ps.QuoteAlign;
                    }
                }
                else
                {
                    if (isAvgPrice)
                    {
                        BorderEnable = true;
                        ButtonColor = PublicVar.ps.PriceListBackColor;
                        ForeColor = PublicVar.ps.PriceListForeColor;
                        if (BS == "B")
                        {
                            BackColor = PublicVar.ps.AvgBuyBackColor;
                            Alignment = PublicVar.ps.AvgBuyAlign;
                        }
                        else
                        {
                            BackColor = PublicVar.ps.AvgSellBackColor;
                            Alignment = PublicVar.ps.AvgSellAlign;
                        }
                    }
                    else if (isDayLowPrice)
                    {
                        BackColor = PublicVar.ps.DayLowPriceBackColor;
                        ForeColor = PublicVar.ps.DayLowPriceForeColor;
                        Alignment = PublicVar.ps.DayLowPriceAlign;
                    }
                    else if (isDayHighPrice)
                    {
                        BackColor = PublicVar.ps.DayHighPriceBackColor;
                        ForeColor = PublicVar.ps.DayHighPriceForeColor;
                        Alignment = PublicVar.ps.DayHighPriceAlign;
                    }
                    else if (isFocusPrice)
                    {
                        // The focus case does not set ForeColor, so the previous text color stays.
                        BorderEnable = true;
                        ButtonColor = Color.SkyBlue;
                        BackColor = Color.Yellow;
                        Alignment = PublicVar.ps.PriceListAlign;
                    }
                    else
                    {
                        BackColor = PublicVar.ps.PriceListBackColor;
                        ForeColor = PublicVar.ps.PriceListForeColor;
                        Alignment = PublicVar.ps.PriceListAlign;
                    }
                }
            }
            catch (Exception ) { }
        }

        /// <summary>
        /// Draws with BackColor and ForeColor and ignores the cellStyle colors; only the font comes
        /// from cellStyle. Exceptions are swallowed, leaving whatever was drawn so far.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            try
            {
                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                {
                    SolidBrush cellBackground = new SolidBrush(BackColor);
                    graphics.FillRectangle(cellBackground, cellBounds);
                    cellBackground.Dispose();
                }

                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }

                if (this.BorderEnable)
                {
                    // For a 100 x 20 cell at (0,0), the inset rectangle covers (2,2) with size 95
                    // x 15. That leaves a margin of 2 on the top and left and 3 on the bottom and
                    // right.
                    Rectangle r = cellBounds;
                    r.X += 2;
                    r.Y += 2;
                    r.Height -= 5;
                    r.Width -= 5;

                    SolidBrush rectBackground = new SolidBrush(this.ButtonColor);
                    graphics.FillRectangle(rectBackground, r);
                    rectBackground.Dispose();
                }

                String cellText = (value == null) ? "" : value.ToString();

                Rectangle paintBounds = cellBounds;
                TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                // Text is centered by default, and MiddleLeft and MiddleRight override that. Any
                // other alignment with Pad above 0 is drawn left-aligned and shifted right by Pad.
                if (this.Alignment == DataGridViewContentAlignment.MiddleLeft)
                {
                    flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                }
                else if (this.Alignment == DataGridViewContentAlignment.MiddleRight)
                {
                    flags = TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                }
                else if (Pad > 0)
                {
                    flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                    paintBounds.X += Pad;
                }
                TextRenderer.DrawText(graphics, cellText, cellStyle.Font, paintBounds, ForeColor, flags);
            }
            catch(Exception ){}
        }
    }
}
