using System;
using System.Collections;
using System.Collections.Generic;

namespace ixsaFen
{
    /// <summary>
    /// One side (bid or ask) of a depth book of up to maxDepth levels, built from the level
    /// updates of the foreign quote feed; best price first (highest bid, lowest ask).
    /// </summary>
    public class clsBest10
    {
        private int MaxDepth;
        private SortedList<decimal, int> Levels;

        public clsBest10(BestTypeEnum bidAsk, int maxDepth)
        {
            MaxDepth = maxDepth;
            Levels = new SortedList<decimal, int>(bidAsk == BestTypeEnum.Bid
                ? Comparer<decimal>.Create((a, b) => b.CompareTo(a)) : Comparer<decimal>.Default);
        }

        public int TotalQuantity
        {
            get
            {
                int total = 0;
                foreach (int q in Levels.Values) total += q;
                return total;
            }
        }

        /// <summary>
        /// Applies one level: position is 1-based (0 or -1 when unknown) and replaces the price held
        /// there; isTop drops the prices better than this one; qty 0 removes the price. Returns the
        /// prices whose quantity changed, price (decimal) to new quantity (0 when gone).
        /// </summary>
        public Hashtable SetData(int qty, decimal price, bool isTop, int position)
        {
            Dictionary<decimal, int> old = new Dictionary<decimal, int>(Levels);
            if (position >= 1 && position <= Levels.Count && Levels.Keys[position - 1] != price)
                Levels.RemoveAt(position - 1);
            while (isTop && Levels.Count > 0 && Levels.Comparer.Compare(Levels.Keys[0], price) < 0)
                Levels.RemoveAt(0);
            if (qty > 0) Levels[price] = qty; else Levels.Remove(price);
            while (Levels.Count > MaxDepth)
                Levels.RemoveAt(Levels.Count - 1);

            Hashtable changed = new Hashtable();
            foreach (KeyValuePair<decimal, int> level in old)
                if (!Levels.ContainsKey(level.Key)) changed[level.Key] = 0;
            foreach (KeyValuePair<decimal, int> level in Levels)
                if (!old.ContainsKey(level.Key) || old[level.Key] != level.Value) changed[level.Key] = level.Value;
            return changed;
        }
    }
}
