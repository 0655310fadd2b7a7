/*
 * Builds a price bar from a stream of trades. The constructor seeds open, high, low and close from
 * the first price, and each later UpdateMarketData call widens high or low, moves close and adds
 * to the quantity. PriceQtyPair is a separate, freely mutable holder of one price and quantity.
 */
using System;

namespace ixsaFen
{
    public class KBarBase
    {
        private DateTime _Time;
        private decimal _Open;
        private decimal _High;
        private decimal _Low;
        private decimal _Close;
        private int _CumQty;

        public decimal Open
        {
            get { return _Open; }
        }

        public decimal High
        {
            get { return _High; }
        }

        public decimal Low
        {
            get { return _Low; }
        }

        public decimal Close
        {
            get { return _Close; }
        }

        public int CumQty
        {
            get { return _CumQty; }
        }

        /// <summary>
        /// All four levels start at the first price so that later comparisons have a bound to widen
        /// from.
        /// </summary>
        public KBarBase(DateTime time, decimal price, int qty)
        {
            _Time = time;

            _Open = price;
            _High = price;
            _Low = price;
            _Close = price;

            _CumQty = qty;
        }

        /// <summary>
        /// For example, a bar started at 100 and then updated with 103 and 98 ends with Open 100,
        /// High 103, Low 98 and Close 98.
        /// </summary>
        public void UpdateMarketData(decimal price, int qty)
        {
            // Update HIGH, LOW, and CLOSE
            if (price > _High)
            {
                _High = price;
            }

            if (price < _Low)
            {
                _Low = price;
            }

            // Close always takes the latest price, whether or not it set a new high or low.
            _Close = price;

            // Update CumQty
            _CumQty += qty;
        }
    }

    public class PriceQtyPair
    {
        public double Price;
        public Int32 Qty;

        /// <summary>
        /// Both fields start at zero here; the other constructor sets them directly.
        /// </summary>
        public PriceQtyPair()
        {
            Price = 0.0;
            Qty = 0;
        }

        public PriceQtyPair(double pri, Int32 qty)
        {
            Price = pri;
            Qty = qty;
        }
    }
}
