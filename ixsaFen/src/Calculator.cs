/*
 * Keeps fee rates for three products and computes per-trade fees and taxes. The rates live in
 * fields and are mirrored in the first row of a one-table DataSet that is saved as UserFee.xml in
 * a given folder. ReadFeeSettings loads or creates that table. SetFee writes into its first row,
 * and SaveFeeSettings writes the whole DataSet back to the file. Tax rates are fixed in code and
 * chosen by commodity type and name.
 */
using System;
using System.Data;
using Package;
using System.IO;

namespace ixsaFen
{
  public class Calculator
  {
    /// <summary>
    /// This mirror of the rate fields holds no table until ReadFeeSettings has built or loaded one.
    /// </summary>
    private DataSet dsFee = new DataSet();
    /// <summary>
    /// These defaults stay in effect when the XML is missing or unreadable, or when a column in it
    /// is null.
    /// </summary>
    private decimal TXFFeeRate = 250m;
    private decimal MXFFeeRate = 100m;
    private decimal TXOFeeRate = 66m;
    private decimal DefaultTaxRate = 0.00004m;

    /// <summary>
    /// There are three paths. A missing file gets a default table that is written out at once. An
    /// unreadable file is deleted and replaced by a default table in memory only, which reaches
    /// disk at the next SaveFeeSettings. A readable file overrides the defaults from its first row.
    /// </summary>
    public void ReadFeeSettings(string StartupPath)
    { 
      try
      {
        if (File.Exists(StartupPath + "\\UserFee.xml"))
        {
          try
          {
            dsFee.ReadXml(StartupPath + "\\UserFee.xml");
          }
          catch (Exception exc)
          {
            Function.FillDebugLog("UserFee.xml 檔案發生錯誤 刪除檔案!! " + exc.StackTrace.ToString());
            File.Delete(StartupPath + "\\UserFee.xml");
            dsFee.Clear();
            // 建立預設資料
            DataTable dt = new DataTable();
            dt.Columns.Add("TXFFeeRate", Type.GetType("System.Decimal"));
            dt.Columns.Add("MXFFeeRate", Type.GetType("System.Decimal"));
            dt.Columns.Add("TXOFeeRate", Type.GetType("System.Decimal"));
            dt.TableName = "FeeRate";

            DataRow drNew = dt.NewRow();
            drNew["TXFFeeRate"] = TXFFeeRate;
            drNew["MXFFeeRate"] = MXFFeeRate;
            drNew["TXOFeeRate"] = TXOFeeRate;
            dt.Rows.Add(drNew);

            dsFee.Tables.Add(dt);
          }

          // Only row 0 of the first table is read, and a DBNull column keeps the field's current
          // value.
          if (dsFee.Tables.Count > 0 && dsFee.Tables[0].Rows.Count > 0)
          {
            DataRow drFee = dsFee.Tables[0].Rows[0];

            if (drFee["TXFFeeRate"] != DBNull.Value)
              TXFFeeRate = Convert.ToDecimal(drFee["TXFFeeRate"]);
            if (drFee["MXFFeeRate"] != DBNull.Value)
              MXFFeeRate = Convert.ToDecimal(drFee["MXFFeeRate"]);
            if (drFee["TXOFeeRate"] != DBNull.Value)
              TXOFeeRate = Convert.ToDecimal(drFee["TXOFeeRate"]);
          
            // Extra rows are collapsed into a single row that holds the values just taken from the
            // first row.
            if(dsFee.Tables[0].Rows.Count > 1)
            {
              // DataSet.Clear removes rows but keeps the tables and their columns, so Tables[0]
              // still exists to take the new row.
              dsFee.Clear();
              dsFee.Tables[0].Clear();
              DataRow dr = dsFee.Tables[0].NewRow();
              dr["TXFFeeRate"] = TXFFeeRate;
              dr["MXFFeeRate"] = MXFFeeRate;
              dr["TXOFeeRate"] = TXOFeeRate;
              dsFee.Tables[0].Rows.Add(dr);
            }
          }
        }
        else
        {
          // 建立 Table
          DataTable dt = new DataTable();
          dt.Columns.Add("TXFFeeRate", Type.GetType("System.Decimal"));
          dt.Columns.Add("MXFFeeRate", Type.GetType("System.Decimal"));
          dt.Columns.Add("TXOFeeRate", Type.GetType("System.Decimal"));
          dt.TableName = "FeeRate";

          DataRow drNew = dt.NewRow();
          drNew["TXFFeeRate"] = TXFFeeRate;
          drNew["MXFFeeRate"] = MXFFeeRate;
          drNew["TXOFeeRate"] = TXOFeeRate;
          dt.Rows.Add(drNew);

          dsFee.Tables.Add(dt);

          dsFee.WriteXml(StartupPath + "\\UserFee.xml");
        }
      }
      catch(Exception exc)
      {
        Function.FillDebugLog("Calculator.ReadFeeSettings:" + exc.Message + exc.StackTrace.ToString());
      }
    }

    public void SaveFeeSettings(string StartupPath)
    {
      try
      {
        dsFee.WriteXml(StartupPath + "\\UserFee.xml");
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("Calculator.ReadFeeSettings:" + exc.Message);
      }
    }

    /// <summary>
    /// Options ("O") always get 0.001. Futures named CPF, GBF or TGF get their own small rates, and
    /// any other name falls back to DefaultTaxRate, which is 0.00004.
    /// </summary>
    public decimal GetTaxRate(string ComType, string ComName)
    {
      decimal TaxRate = DefaultTaxRate;

      try
      {
        if (ComType == "O")
        {
          TaxRate = 0.001m;
        }
        else
        {
          if (ComName == "CPF")
          {
            // Tax = Price * Qty * TickValue * 0.00000125
            TaxRate = 0.00000125m;
          }
          else if (ComName == "GBF")
          {
            // Tax = Price * Qty * TickValue * 0.000000125
            TaxRate = 0.000000125m;
          }
          else if(ComName == "TGF")
          {
            // Tax = Price * Qty * TickValue * 0.0000025
            TaxRate = 0.0000025m;
          }
        }
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("Calculator.GetTaxRate:" + exc.Message);
      }

      return TaxRate;
    }

    /// <summary>
    /// The position amount is price × qty × TickValue, computed in double and then converted to
    /// decimal. It is multiplied by the tax rate and rounded to a whole unit. For example, price
    /// 17000, qty 2 and tick value 200 give 6,800,000 × 0.00004 = 272. Math.Round on a decimal
    /// rounds midpoints to even, and any exception returns 0.
    /// </summary>
    public decimal CalTax(CommodityBase cominfo, double price, int qty)
    {
      decimal PositionAMT = 0.0m;
      decimal Tax = 0.0m;

      try
      {
        PositionAMT = Convert.ToDecimal(price * qty * Convert.ToDouble(cominfo.TickValue));
        decimal TaxRate = GetTaxRate(cominfo.ComType.ToString(), cominfo.ComName);
        Tax = Convert.ToDecimal(Math.Round(PositionAMT * TaxRate, 0));
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("Calculator.CalTax:" + exc.Message);
      }

      return Tax;
    }

    /// <summary>
    /// Options use the TXO rate, futures named "MXF" use the MXF rate, and every other future uses
    /// the TXF rate. For example, 3 MXF lots at 100 give 300. An exception, such as a null
    /// commodity, returns 0.
    /// </summary>
    public decimal CalFee(CommodityBase cominfo, int qty)
    {
      decimal Fee = 0.0m;

      try
      {
        if (cominfo.ComType == 'O')
        {
          Fee = TXOFeeRate * qty;
        }
        else
        {
          if (cominfo.ComName == "MXF")
          {
            Fee = MXFFeeRate * qty;
          }
          else
          {
            Fee = TXFFeeRate * qty;        
          }
        }
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("Calculator.CalFee:" + exc.Message);
      }

      return Fee;
    }

    /// <summary>
    /// Lookup names are "TXF", "MTX" and "TXO", and any other name returns 1.
    /// </summary>
    public decimal GetFee(string ComName)
    {
      try
      {
        if (ComName == "TXF")
          return TXFFeeRate;
        else if (ComName == "MTX")
          return MXFFeeRate;
        else if (ComName == "TXO")
          return TXOFeeRate;
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("Calculator.GetFee:" + exc.Message);
      }

      return 1m;
    }

    /// <summary>
    /// The matching field is updated first, and then all three columns of row 0 are rewritten. If
    /// no table has been loaded yet, the row access throws and is logged, but the field keeps its
    /// new value. Changes reach the file only through SaveFeeSettings.
    /// </summary>
    public void SetFee(string ComName, decimal Fee)
    {
      try
      {
        if (ComName == "TXF")
          TXFFeeRate = Fee;
        else if (ComName == "MTX")
          MXFFeeRate = Fee;
        else if (ComName == "TXO")
          TXOFeeRate = Fee;

        DataRow dr = dsFee.Tables[0].Rows[0];
        dr["TXFFeeRate"] = TXFFeeRate;
        dr["MXFFeeRate"] = MXFFeeRate;
        dr["TXOFeeRate"] = TXOFeeRate;
      }
      catch (Exception exc)
      {
        Function.FillDebugLog("Calculator.SetFee:" + exc.Message);
      }
    }
  }
}
