// Stands in for namespaces of the broker's client API that the code imports but takes no type from.
namespace TradeCom { internal static class NamespaceMarker { } }
namespace TradeCom.CMDHandler { internal static class NamespaceMarker { } }
namespace Quote { internal static class NamespaceMarker { } }
namespace TaoTrade { internal static class NamespaceMarker { } }
namespace Config { internal static class NamespaceMarker { } }
namespace ComMapping { internal static class NamespaceMarker { } }
namespace TradeLink.Common { internal static class NamespaceMarker { } }
namespace w_AllInQuotes { internal static class NamespaceMarker { } }
namespace Package.Enum { internal static class NamespaceMarker { } }
namespace Package.Basic { internal static class NamespaceMarker { } }
