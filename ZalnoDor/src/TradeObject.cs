namespace ZalnoDor
{
    /// <summary>
    /// 串行下單佇列的一筆: an order of a linked trade box, kept under its RequestId until it is
    /// filled, with the ladder (Idx) it was sent from.
    /// </summary>
    internal class TradeObject
    {
        public OrderObject Order;
        public int Idx;

        public TradeObject(OrderObject order, int idx)
        {
            Order = order;
            Idx = idx;
        }
    }
}
