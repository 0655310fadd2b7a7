namespace ZalnoDor
{
    /// <summary>
    /// Application-wide events. frmMain handles onOpenTradeBox by opening a trade box of the
    /// user's version (A–E) with the given account, symbol, quantity and time in force.
    /// </summary>
    public static class GlobalEvents
    {
        public delegate void OpenTradeBoxHandle(string company, string account, string symbol, int qty, string timeInForce);

        public static event OpenTradeBoxHandle onOpenTradeBox;

        /// <summary>
        /// 開啟下單匣. Does nothing when no window listens.
        /// </summary>
        public static void onOpenTradeBoxEvent(string company, string account, string symbol, int qty, string timeInForce)
        {
            OpenTradeBoxHandle handle = onOpenTradeBox;
            if (null != handle)
            {
                handle(company, account, symbol, qty, timeInForce);
            }
        }
    }
}
