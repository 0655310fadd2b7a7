// Stands in for the base class of the broker API's packages (namespace Package): every package the
// trade and quote connections raise carries its data type number DT.
using System;
using System.Reflection;
using System.Text;

namespace Package
{
    public class PackageBase : IDisposable
    {
        public ushort DT;

        public PackageBase() { }
        protected PackageBase(ushort dt) { DT = dt; }

        /// <summary>The package's fields as "name=value" pairs, for the code's debug log.</summary>
        public virtual string ToLog()
        {
            StringBuilder sb = new StringBuilder(GetType().Name);
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object v = f.GetValue(this);
                if (v is Array)
                {
                    sb.Append(" " + f.Name + "=[");
                    foreach (object item in (Array)v)
                        sb.Append(item is PackageRow ? ((PackageRow)item).ToLog() : Convert.ToString(item)).Append(';');
                    sb.Append(']');
                }
                else
                    sb.Append(" " + f.Name + "=" + Convert.ToString(v));
            }
            return sb.ToString();
        }

        public void Dispose() { }
    }

    /// <summary>A row inside a package (the "_2" records).</summary>
    public class PackageRow
    {
        public string ToLog()
        {
            StringBuilder sb = new StringBuilder();
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                sb.Append(f.Name + "=" + Convert.ToString(f.GetValue(this)) + ",");
            return sb.ToString();
        }
    }
}
