using System;

namespace ixsaFen
{
    /// <summary>
    /// One side (bid or ask) of the best five levels of a symbol; level 0 is the best price. An
    /// empty level has price 0 and quantity 0.
    /// </summary>
    public class clsBest5
    {
        public string Symbol;
        public BestTypeEnum BidAsk;
        private double[] Price;
        private int[] Qty;

        public clsBest5(string symbol, BestTypeEnum bidAsk) : this(symbol, bidAsk, new double[5], new int[5]) { }

        public clsBest5(string symbol, BestTypeEnum bidAsk, double[] price, int[] qty)
        {
            Symbol = symbol;
            BidAsk = bidAsk;
            Price = price;
            Qty = qty;
        }

        public double[] GetPrice() { return Price; }

        public int[] GetQty() { return Qty; }

        public int GetTotalQty()
        {
            int total = 0;
            foreach (int q in Qty) total += q;
            return total;
        }

        /// <summary>
        /// False when the level is outside the book; price is then 0.
        /// </summary>
        public bool GetBest5Price(int level, out double price)
        {
            int qty;
            return GetBest5PriceAndQty(level, out price, out qty);
        }

        public bool GetBest5PriceAndQty(int level, out double price, out int qty)
        {
            price = 0;
            qty = 0;
            if (level < 0 || level >= Price.Length) return false;
            price = Price[level];
            qty = Qty[level];
            return true;
        }

        /// <summary>
        /// True when a level with quantity holds this price.
        /// </summary>
        public bool ContainsPrice(double price)
        {
            for (int i = 0; i < Price.Length; i++)
                if (Price[i] == price && Qty[i] > 0) return true;
            return false;
        }
    }
}
