namespace ZalnoDor
{
    /// <summary>
    /// 地區別: I = 國內, O = 國外 (the AreaCode of accounts, positions and saved layouts).
    /// </summary>
    public enum AreaCodeEnum
    {
        I,
        O,
    }

    /// <summary>
    /// 倉別 codes a trade box sends: A = 自動, D = 當沖.
    /// </summary>
    public enum PositionEffectEnum
    {
        A,
        D,
    }

    /// <summary>
    /// RtnType of PublicVar.onTradeReturnEvent; MatchReport raises "Match" for a fill.
    /// </summary>
    public enum ReturnTypeEnum
    {
        Match,
    }

    /// <summary>
    /// 觸價單類型 (the MITType column of MITTrade). A box click above the market price for a buy,
    /// or below it for a sell, is a stop (2); the other side is a touch (1).
    /// </summary>
    public enum EnuMITType
    {
        tTouch = 1,
        tStop = 2,
    }

    /// <summary>
    /// 部位顯示模式 (UserDefineFunction.PositionDisplayMode); any other value is the new mode, 1 by
    /// default.
    /// </summary>
    public static class PositionModeEnum
    {
        public const int old = 0;
    }

    /// <summary>
    /// 報價顯示模式 (UserDefineFunction.QuoteDisplayMode): Center keeps the last price in the middle
    /// row; any other value scrolls only when the price leaves the visible rows.
    /// </summary>
    public static class ModeType
    {
        public const int Center = 1;
    }
}
