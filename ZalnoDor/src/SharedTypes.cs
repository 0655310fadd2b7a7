/*
 * Shared enums and delegate signatures for order states, event kinds, and template, spread and
 * hotkey setup callbacks.
 */
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// Order states, from no reply through partial and full fills to deletion.
    /// </summary>
    public enum PhysicalOrderStatus
    {
        NotReply = 0,
        Ready = 1,
        PartialFilled = 2,
        Filled = 3,
        Deleting = 4,
        Deleted = 5,
    }

    public enum EventType
    {
        MatchEvent,
        BestPriceEvent,
        BasicDataArrivedEvent,
        KBarFinished,
        IndexQuoteArrived,
    }

    public delegate void TemplateSetupDelegate(int mode, string templateName);
    /// <summary>
    /// Passes both legs of a spread, each with its symbol, side, standard type, standard value and
    /// quantity, plus a spread-only flag.
    /// </summary>
    public delegate void SpreadTradeSetupDelegate(string symbol1, string bs1, string standardType1, double standard1, int qty1, string symbol2, string bs2, string standardType2, double standard2, int qty2, bool SpreadOnly);
    public delegate bool SaveSpreadHotKeyDeligate(string side, string hotkey, int qty, string tick);
}
