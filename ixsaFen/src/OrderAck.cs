/*
 * Copies the shared reply fields from either a PT02002 or a PT03302 package into one
 * acknowledgement object. If copying throws, the message goes to the debug log and any fields not
 * yet copied keep their initial values.
 */
using System;

namespace ixsaFen
{
	/// <summary>
	/// 定義委託回應的資料結構
	/// </summary>
	public class OrderAck
	{
		public long RequestId = 0;
		public string OrderNo = "";
		public string WEBID = "";
		public string CNT = "";
		public int ErrorCode = 0;
		public char FrontOffice = ' ';

		public OrderAck( Package.PT02002 pt02002)
		{
			try
			{
				RequestId = pt02002.RequestId;
				OrderNo = pt02002.OrderNo;
				WEBID = pt02002.WEBID;
				CNT = pt02002.CNT;
				ErrorCode = pt02002.ErrorCode;
                FrontOffice = pt02002.FrontOffice;
			}
			catch ( Exception e )
			{
				Function.FillDebugLog("OrderAck(pt02002):" + e.Message );
			}
		}
		/// <summary>
		/// 覆蓋單
		/// </summary>
		/// <param name="pt03302"></param>
		public OrderAck( Package.PT03302 pt03302)
		{
			try
			{
				RequestId = pt03302.RequestId;
				// TradeNo fills OrderNo here, and FrontOffice is never set, so it keeps its space
				// default.
				OrderNo = pt03302.TradeNo;
				WEBID = pt03302.WEBID;
				CNT = pt03302.CNT;
				ErrorCode = pt03302.ErrCode;
			}
			catch ( Exception e )
			{
				Function.FillDebugLog("OrderAck(PT03302):" + e.Message );
			}
		}
	}
}
