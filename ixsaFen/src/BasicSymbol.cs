namespace ixsaFen
{
    /// <summary>
    /// The decoded parts of a symbol. CommodityBase only creates one; the parts themselves come
    /// back from CommodityFunction.AnalysisFSymbol as separate values.
    /// </summary>
    public class BasicSymbol
    {
    }
}
