/*
 * Holds the quantity, time-in-force code, order type code and price of one closing order as plain
 * get/set properties that accept any value without checks.
 */
namespace ixsaFen
{
    public class ClosePositionOrderObject    //停損單物件
    {
        //記錄order對象
        private int _OrderQty;
        private string _OrderTIF;
        private string _OrderType;
        private double _OrderPrice;

        public int OrderQty
        {
            get { return _OrderQty; }
            set { _OrderQty = value; }
        }

        public string OrderTIF
        {
            get { return _OrderTIF; }
            set { _OrderTIF = value; }
        }
        public string OrderType
        {
            get { return _OrderType; }
            set { _OrderType = value; }
        }

        public double OrderPrice
        {
            get { return _OrderPrice; }
            set { _OrderPrice = value; }
        }

        /// <summary>
        /// New objects start at price 0, quantity 0, TIF "F" and type "M", so callers only
        /// overwrite the values that differ.
        /// </summary>
        public ClosePositionOrderObject()
        {
            _OrderPrice = 0;
            _OrderQty = 0;
            _OrderTIF = "F";
            _OrderType = "M";
        }
    }
}
