/*
 * Builds a borderless pop-up from which the user picks a replacement order price. The constructor
 * looks up a quote for the commodity and fills PriceString with a descending list of prices. Timex
 * commodities get a tick ladder from _cb.FallPrice to _cb.RisePrice; other commodities get a
 * ladder around a close price fetched from the quote service. The grid runs in virtual mode and
 * reads its rows from PriceString through CellValueNeeded. Shown then places the form and scrolls
 * the ladder. A grid "改" button, Enter in txtPrice or a market button sets the public _returnPrice
 * and _tif before DialogResult becomes OK, while Escape or the cancel button sets Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ZalnoDor.Query
{
    public partial class frmChangePriceDialog : Form
    {
        /// <summary>
        /// 設定初始位置
        /// </summary>
        protected Point _point;

        /// <summary>
        /// 報價舖單資料
        /// </summary>
        private BasicQuote bq;

        /// <summary>
        /// 商品參數(遠端 CommodityBase)
        /// </summary>
        protected ixsaFen.CommodityBase _cb;

        /// <summary>
        /// 該次報價單表格之資料
        /// </summary>
        private List<double> PriceList = new List<double>();

        /// <summary>
        /// 該次報價單表格之資料 轉換格式為字串
        /// </summary>
        private List<string> PriceString = new List<string>();

        /// <summary>
        /// 改完之返回直
        /// </summary>
        public double  _returnPrice;

        /// <summary>
        /// 改完之有效期返回直，預設為R
        /// </summary>
        public string  _tif = "R";

        /// <summary>
        /// 報價表顯示格式
        /// </summary>
        private string mask = "0";

        /// <summary>
        /// 組建改單報價輸入視窗
        /// </summary>
        /// <param name="Pt">表單位置</param>
        /// <param name="ComID">商品代碼</param>
        /// <param name="exchange">交易所代碼</param>
        /// <param name="cb">商品參數</param>
        public frmChangePriceDialog(Point Pt, string ComID, string exchange, ixsaFen.CommodityBase cb)
        {
            // InitializeComponent must run first, because every later step uses controls that the
            // designer code creates.
            InitializeComponent();

            // Collapses the column of up and down buttons. The market buttons and txtPrice stay
            // visible because they also span the second column.
            HideColumn0();
            _point = Pt;
            _cb = cb;

            // These captions replace the designer's placeholder texts. The market captions are not
            // numbers, so btnClick's TryParse of them gives 0 for _returnPrice.
            btnMarketIOC.Text = "市價 IOC";
            btnMarketFOK.Text = "市價 FOK";
            btnCancel.Text = "取消";
            txtPrice.Text = "自訂";

            // Three exchange codes are renamed before the quote lookup, and any other code passes
            // through unchanged.
            if (exchange == "SGX")
                exchange = "SIMEX";
            else if (exchange == "CME_CBT")
                exchange = "CBOT";
            else if (exchange == "EURX")
                exchange = "EUREX";

            // bq can be null. In that case InitPriceList sets DialogResult to Abort and builds no
            // rows.
            bq = PublicVar.QM.GetQuote(ComID, exchange);

            // Rows are built before the button column is added, so column 0 holds the price text
            // and column 1 is the button.
            InitPriceList();
            btnMiddle.Focus();

            //點擊格子表直接送出
            DataGridViewButtonColumn clickCol = new DataGridViewButtonColumn();
            // Added last so that it becomes column index 1. dgvPriceList_CellContentClick and the
            // width settings in Shown both depend on that position.
            clickCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            clickCol.Name = "Btn";
            clickCol.UseColumnTextForButtonValue = true;
            clickCol.Text = "改";
            dgvPriceList.Columns.Add(clickCol);
        }

        /// <summary>
        /// Pulls _point back so the form fits the primary monitor. For example, with a screen width
        /// of 1920, a form width of 142 and X 1850, X becomes 1920 - 142 - 20 = 1758.
        /// </summary>
        private void CheckAndSetPosition()
        {
            int width, height;

            Size screenSize = SystemInformation.PrimaryMonitorSize;
            width = screenSize.Width;
            height = SystemInformation.PrimaryMonitorSize.Height;

            if (_point.X + this.Width > width)
                _point.X = width - this.Width - 20;
            // Only two thirds of the height is subtracted because Shown later moves the form up by
            // half its height. With a screen height of 1080 and a form height of 365, Y becomes
            // 817, and the top edge ends at 635 with the bottom edge at 1000.
            if (_point.Y + this.Height > height)
                _point.Y = height - this.Height * 2 / 3 - 20;
        }

        /// <summary>
        /// 隱藏選單項目
        /// </summary>
        private void HideColumn0()
        {
            // 設定選單寬度 = 0
            tableLayoutPanel1.ColumnStyles[0].Width = 0;

            // 隱藏選單項目
            btnMiddle.Visible = false;
            btnUp1.Visible = false;
            btnUp2.Visible = false;
            btnUp3.Visible = false;
            btnUp4.Visible = false;
            btnUp5.Visible = false;
            btnDown1.Visible = false;
            btnDown2.Visible = false;
            btnDown3.Visible = false;
            btnDown4.Visible = false;
            btnDown5.Visible = false;
        }

        /// <summary>
        /// 初始報價單價位
        /// 取得最新、成交、參考及類別代碼
        /// </summary>
        private void InitPriceList()
        {
            // Abort marks the dialog as failed, and the grid is left without rows.
            if (bq == null)
            {
                this.DialogResult = DialogResult.Abort;
                return;
            }
            // Later checks override earlier ones, so the centre price prefers LastPrice, then
            // RefPrice, then RiseLimit. For example, RefPrice 100 with LastPrice 0 gives 100. If
            // all three are 0 or less, no list is built.
            double el_price = 0;
            if (bq.RiseLimit > 0)
                el_price = bq.RiseLimit;

            if (bq.RefPrice > 0)
                el_price = bq.RefPrice;

            if (bq.LastPrice > 0)
                el_price = bq.LastPrice;

            if (el_price != 0)
            {
                //  建立報價單
                if (_cb.IsTimexCommodity == true)
                {
                    // FillTimexQuoteList sets mask, and the lookup below must use that same mask
                    // to match the stored strings.
                    FillTimexQuoteList();
                    if (PriceString.Contains(el_price.ToString(mask)) == true)
                    {
                        // Scrolls only when the centre row lies more than six rows down. Setting
                        // the first displayed row to that index minus five puts the centre near
                        // the middle, so index 40 gives first row 35.
                        if (PriceString.IndexOf(el_price.ToString(mask)) > 6)
                            dgvPriceList.FirstDisplayedScrollingRowIndex =
                                PriceString.IndexOf(el_price.ToString(mask)) - 5;
                    }
                }
                else
                {
                    FillOtherQuoteList();
                    // Strings here use plain ToString, so a centre price that the ladder does not
                    // hit exactly is not found and no scroll happens.
                    if (PriceString.Contains(el_price.ToString()) == true)
                    {
                        if (PriceString.IndexOf(el_price.ToString()) > 6)
                            dgvPriceList.FirstDisplayedScrollingRowIndex =
                                PriceString.IndexOf(el_price.ToString()) - 5;
                    }
                }
            }
        }

        private void frmChangePriceDialog_Shown(object sender, EventArgs e)
        {
            // This runs at Shown, after construction, so the clamp uses the form's final size.
            CheckAndSetPosition();
            // 設定表單位置
            if (_point.X <= 0) _point.X = 10;
            // Centres the form vertically on _point when there is room above it, otherwise the top
            // edge sits at _point.Y. For example, Y 500 with height 365 puts the top at 318.
            if (_point.Y - this.Height / 2 > 0)
                this.Location = new Point(_point.X, _point.Y - this.Height / 2);
            else
                this.Location = new Point(_point.X, _point.Y);
            // 設定價位欄位寬度
            if (dgvPriceList.Columns.Count >= 2)
            {
                // The price column gets 60 and the button column 30. This is applied only once the
                // button column exists.
                dgvPriceList.Columns[0].Width = 60;
                dgvPriceList.Columns[1].Width = 30;
            }
            // 再設定 tableLayoutPanel1 裡面的寬度設定
            tableLayoutPanel1.ColumnStyles[1].Width = 95;
            // The first row set in InitPriceList is not scrolled to under Mono; moving the current
            // cell six rows below the centre and then onto it scrolls the centre into the middle.
            int first = dgvPriceList.FirstDisplayedScrollingRowIndex;
            // first stays 0 when InitPriceList did not scroll. Otherwise the centre row is first +
            // 5, so the second jump stays in range, and Math.Min keeps the first jump inside the
            // row count.
            if (first > 0)
            {
                dgvPriceList.CurrentCell = dgvPriceList.Rows[Math.Min(first + 11, dgvPriceList.RowCount - 1)].Cells[0];
                dgvPriceList.CurrentCell = dgvPriceList.Rows[first + 5].Cells[0];
            }
        }

        /// <summary>
        /// 市價類的動作觸發事件
        /// </summary>
        private void btnClick(object sender, EventArgs e)
        {
            // Market captions fail to parse, so _returnPrice is set to 0.
            double.TryParse(((Button)sender).Text, out _returnPrice);
            if (((Button)sender).Name == "btnMarketIOC")
            {
                _tif = "I";
                PublicVar.FillDebugLog(string.Format("點擊改單 商品 : {0}  市價 IOC", _cb.Symbol));
            }
            else if (((Button)sender).Name == "btnMarketFOK")
            {
                _tif = "F";
                PublicVar.FillDebugLog(string.Format("點擊改單 商品 : {0}  市價 FOK", _cb.Symbol));
            }
            // Setting DialogResult on a modally shown form closes it. The other handlers that set
            // it rely on the same behaviour.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 輸入價位時觸發
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // If the text does not parse, the dialog stays open, and TryParse has already reset
            // _returnPrice to 0. _tif is not changed here, so it keeps its current value ("R"
            // unless a market button set it).
            if (e.KeyCode == Keys.Return)
            {
                // Enter
                if (!double.TryParse(txtPrice.Text, out _returnPrice))
                    return;
                PublicVar.FillDebugLog(string.Format("自訂改單 Enter Event 商品 : {0}  價位 : {1} ", _cb.Symbol, _returnPrice));
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 取得選單焦點
        /// </summary>
        private void GetFocus(object sender, MouseEventArgs e)
        {
            ((Button)sender).Focus();
        }

        /// <summary>
        /// 創立 Timex 報價單表格
        /// </summary>
        private void FillTimexQuoteList()
        {
            // The ladder is built only when both limits are positive and correctly ordered.
            // Otherwise PriceString stays empty and the grid shows no rows.
            if (_cb.RisePrice > 0 && _cb.FallPrice > 0 &&
                _cb.RisePrice > _cb.FallPrice)
            {
                double la_p = _cb.FallPrice;
                double quote = 0;
                double maskD = 0;
                int dotlen = 0;

                // Futures other than contract type '2' use one gap taken once from GetFutQuoteGap.
                // Every other case asks for the gap again at each price, and the largest reported
                // dotlen decides the mask.
                if (_cb.ComType == 'F' &&
                    _cb.ContractType != '2')
                {
                    quote = ixsaFen.Function.GetFutQuoteGap(_cb.ComName, _cb.Tick, ref dotlen);
                    while (_cb.RisePrice >= la_p)
                    {
                        PriceList.Add(la_p);
                        la_p = la_p + quote;
                        // Rounding to _cb.DotLen after each addition stops binary floating-point
                        // error from building up over many steps. Without it, for example, 0.1 +
                        // 0.2 would give 0.30000000000000004.
                        la_p = Math.Round(la_p, _cb.DotLen, MidpointRounding.AwayFromZero);
                    }
                    maskD = dotlen;
                }
                else
                {
                    while (_cb.RisePrice >= la_p)
                    {
                        if (_cb.ComType == 'F')
                            quote = ixsaFen.Function.GetStkFutQuoteGap(la_p, ref dotlen);
                        else
                        {
                            if (_cb.ContractType != '2')
                                quote = ixsaFen.Function.GetOptQuoteGap(_cb.ComName, la_p, _cb.Tick, ref dotlen);
                            else
                                quote = ixsaFen.Function.GetStkOptQuoteGap(la_p, ref dotlen);
                        }

                        if (maskD < dotlen)
                            maskD = dotlen;

                        PriceList.Add(la_p);
                        la_p = la_p + quote;
                        la_p = Math.Round(la_p, _cb.DotLen, MidpointRounding.AwayFromZero);
                    }
                }

                // Sort followed by Reverse puts the highest price in row 0.
                PriceList.Sort();
                PriceList.Reverse();
                // For example, maskD 2 gives the mask "0.00", so 17.5 is shown as "17.50". With
                // maskD 0 the mask stays "0".
                if (maskD > 0)
                {
                    mask = "0.";
                    for (int i = 0; i < maskD; i++)
                    {
                        mask += "0";
                    }
                }
                for (int i = 0; i < PriceList.Count; i++)
                {
                    PriceString.Add(PriceList[i].ToString(mask));
                }
                // Only PriceString is used after this point, both by the grid and by the lookup in
                // InitPriceList.
                PriceList.Clear();
                // In virtual mode, setting RowCount makes the grid request each visible cell
                // through CellValueNeeded.
                dgvPriceList.RowCount = PriceString.Count;
            }
        }

        /// <summary>
        /// 創立 海外報價單 表格
        /// </summary>
        private void FillOtherQuoteList()
        {
            // An instrument counts as an option when ComCP is 'C' or 'P'; anything else is queried
            // as a foreign future.
            Intelligence.MARKET_EXCHANGE mt = ixsaFen.CommodityFunction.GetMarketExchange(_cb.DDSCExchange);
            Intelligence.MARKET_FLAG mf =
                    (_cb.ComCP == 'C' || _cb.ComCP == 'P') ?
                    Intelligence.MARKET_FLAG.M_FL_FOREIGN_OPTION : Intelligence.MARKET_FLAG.M_FL_FOREIGN_FUTURE;

            Package.PI40003 _package = PublicVar.iQ.quoteCom.GetProdcutBase(mt,
                                                                            mf,
                                                                            Intelligence.FOREIGN_SESSION.ALL_SESSION,
                                                                            _cb.Symbol);
            // If no product data comes back, PriceString stays empty and the grid has no rows.
            if (_package == null) return;

            decimal closePrice = _package.ClosePrice;

            // The close is rescaled for CME 6J contracts and for options before the ladder is
            // built, so every ladder price is based on the scaled figure.
            if (_cb.Exchange == "CME" && _cb.ComName.StartsWith("6J"))
                closePrice *= 1000000;
            else if (_cb.ComType == 'O')
                closePrice *= _cb.PriceMultiplier;

            TradeBoxData tempData = new TradeBoxData(Convert.ToDouble(closePrice), _cb.Denominator, _cb.GetPriceFormat());

            var price = tempData.Price;
            // Futures cover 30% to 170% of the close. With a close of 100 and a tick of 0.5, that
            // is 141 prices from 100 down to 30 and 140 from 100.5 up to 170.
            decimal high = (closePrice) * Convert.ToDecimal(1.7);
            decimal low = (closePrice) * Convert.ToDecimal(0.3);

            decimal drawPrice = closePrice;
            decimal tick = Convert.ToDecimal(_cb.Tick);

            if (_package.ComType == 'F')
            {
                // The downward loop includes the close itself, so the upward loop starts one tick
                // above it to avoid a duplicate. decimal keeps repeated tick steps exact.
                while (low <= drawPrice)
                {
                    TradeBoxData timexData = new TradeBoxData(Convert.ToDouble(drawPrice), _cb.Denominator, _cb.GetPriceFormat());
                    PriceList.Add((timexData.Price));
                    drawPrice -= tick;
                }

                drawPrice = closePrice + tick;
                while (high >= drawPrice)
                {
                    TradeBoxData timexData = new TradeBoxData(Convert.ToDouble(drawPrice), _cb.Denominator, _cb.GetPriceFormat());
                    PriceList.Add((timexData.Price));
                    drawPrice += tick;
                }
            }
            else
            {
                // Options get at most 50 prices from the close downward, stopping at zero, and 50
                // above it. Each step comes from ForeignOptionNextTick.
                for (int i = 0; i < 50; i++)
                {
                    if (drawPrice <= 0) break;
                    TradeBoxData timexData = new TradeBoxData(Convert.ToDouble(drawPrice), _cb.Denominator, _cb.GetPriceFormat());
                    PriceList.Add((timexData.Price));
                    drawPrice = GlobalFunction.ForeignOptionNextTick(_cb.Exchange, _cb.Symbol, drawPrice, GlobalFunction.TickSide.Down, tick);
                }

                drawPrice = GlobalFunction.ForeignOptionNextTick(_cb.Exchange, _cb.Symbol, closePrice, GlobalFunction.TickSide.Up, tick);

                for (int i = 0; i < 50; i++)
                {
                    TradeBoxData timexData = new TradeBoxData(Convert.ToDouble(drawPrice), _cb.Denominator, _cb.GetPriceFormat());
                    PriceList.Add((timexData.Price));
                    drawPrice = GlobalFunction.ForeignOptionNextTick(_cb.Exchange, _cb.Symbol, drawPrice, GlobalFunction.TickSide.Up, tick);
                }
            }

            // The list is put in descending order, matching the Timex list.
            PriceList.Sort();
            PriceList.Reverse();

            for (int i = 0; i < PriceList.Count; i++)
            {
                // Plain ToString here matches the unformatted lookup in InitPriceList.
                PriceString.Add(PriceList[i].ToString());
            }
            PriceList.Clear();

            dgvPriceList.RowCount = PriceString.Count;
        }

        private void dgvPriceList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The row index maps straight into PriceString, which must hold at least RowCount
            // entries.
            e.Value = PriceString[e.RowIndex];
        }

        private void frmChangePriceDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape follows the same path as the cancel button.
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(null, null);
            }
        }

        /// <summary>
        /// 設定報價顏色
        /// 高於最新價為粉紅色，低於最新價為淡綠色
        /// 與最新價相同為金黃色，字體皆為黑色
        /// </summary>
        private void dgvPriceList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row colour comes from comparing the parsed column 0 price with bq.LastPrice. With
            // LastPrice 0, every positive row is pink.
            if (e.RowIndex >= 0)
            {
                if (Convert.ToDouble(dgvPriceList.Rows[e.RowIndex].Cells[0].Value) > bq.LastPrice)
                {
                    dgvPriceList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Pink;
                    dgvPriceList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                }
                else if (Convert.ToDouble(dgvPriceList.Rows[e.RowIndex].Cells[0].Value) < bq.LastPrice)
                {
                    dgvPriceList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.PaleGreen;
                    dgvPriceList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                }
                else
                {
                    dgvPriceList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Gold;
                    dgvPriceList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                }
            }
        }

        private void txtPrice_Click(object sender, EventArgs e)
        {
            // A single click selects the "自訂" placeholder so that typing replaces it.
            txtPrice.SelectAll();
        }

        private void txtPrice_DoubleClick(object sender, EventArgs e)
        {
            // A double click clears the field completely.
            txtPrice.Text = "";
        }

        private void dgvPriceList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the button column submits, and header clicks, which have RowIndex -1, are
            // ignored. _tif is reset to "R" so that an earlier market choice does not carry over.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                double.TryParse(dgvPriceList.Rows[e.RowIndex].Cells[0].Value.ToString(), out _returnPrice);
                this._tif = "R";
                PublicVar.FillDebugLog(string.Format("點擊改單 商品 : {0}  價位 : {1}  GridText : {2}", 
                    _cb.Symbol, _returnPrice, dgvPriceList.Rows[e.RowIndex].Cells[0].Value.ToString()));

                this.DialogResult = DialogResult.OK;
            }
        }

    }
}
