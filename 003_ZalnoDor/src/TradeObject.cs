namespace ZalnoDor
{
    /// <summary>
    /// 串行下單佇列的一筆: an order of a linked trade box, kept under its RequestId until its
    /// fill comes back.
    /// </summary>
    internal class TradeObject
    {
        public OrderObject Order;

        public TradeObject(OrderObject order)
        {
            Order = order;
        }
    }
}
