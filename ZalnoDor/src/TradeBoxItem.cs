using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// 下單匣設定: the account, commodity and order settings of one trade box (one ladder), and the
    /// last trade it has shown. Company, Actno and Trader follow TAccount; Symbol, Exchange,
    /// MarketType and ComInfo follow SetSymbol.
    /// </summary>
    public class TradeBoxItem
    {
        //---帳號---//
        public LanverelAccount TAccount = new LanverelAccount();
        public string Company { get { return TAccount.Company; } }
        public string Actno { get { return TAccount.Account; } }
        public string Trader { get { return TAccount.Trader; } }

        //---商品---//
        public CommodityBase ComInfo = null;
        public string Symbol = "";
        public string Exchange = "";
        public string MarketType = "";

        //---下單條件---//
        public int Qty = 1;
        public string PositionEffect = PositionEffectEnum.A.ToString();
        public string TimeInForce = "ROD";
        public bool ChangePriceFlag = false;

        //---觸價單: 觸動商品, 委託方式 (L = 限價 + MITShift 檔, 其他 = 市價)---//
        public CommodityBase MITCB = null;
        public string MITKind = "";
        public double MITShift = 0;

        //---價差下單---//
        public bool SpreadFlag = false;
        public int SpreadAddTickNum = PublicVar.fn.SpreadAddTickNum;
        public int SpreadTickGapNum = PublicVar.fn.SpreadTickGapNum;
        public string SpreadType = PublicVar.fn.SpreadType;

        //---報價與部位---//
        public double LastMatchPrice = 0;
        public int LastMatchQty = 0;
        public double ReferencePrice = 0;
        public bool FirstQuote = true;
        public OpenPositionObj PosObj = new OpenPositionObj();

        /// <summary>
        /// Sets the commodity of the box; false when the symbol has no commodity data. The symbol
        /// is cleared first, so after a false (or "") the box has no symbol, while ComInfo keeps
        /// the last commodity looked up.
        /// </summary>
        public bool SetSymbol(string symbol)
        {
            Symbol = "";
            Exchange = "";
            MarketType = "";
            if (string.IsNullOrEmpty(symbol))
                return false;

            ComInfo = CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, symbol);
            if (ComInfo == null || !ComInfo.Checked)
                return false;

            Symbol = ComInfo.Symbol;
            Exchange = ComInfo.Exchange;
            MarketType = ComInfo.ComType.ToString();
            // The last reference quote of the symbol, if one has arrived; 0 otherwise.
            double referencePrice = QuoteReport.GetReferenceQuote(Symbol);
            ReferencePrice = (referencePrice > 0) ? referencePrice : 0;
            return true;
        }

        /// <summary>
        /// A copy of the box's settings with an account of its own, so an order sent on another
        /// account leaves this item as it was.
        /// </summary>
        public TradeBoxItem Copy()
        {
            TradeBoxItem item = (TradeBoxItem)MemberwiseClone();
            item.TAccount = new LanverelAccount();
            return item;
        }
    }
}
