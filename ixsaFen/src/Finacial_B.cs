/*
 * Pairs a company code and an account code with two profit/loss readings, and derives from them a
 * joined account key and the gain or loss between the readings.
 */
using Package;

namespace ixsaFen
{
    public class Finacial_B
    {
        public double PrePrtLos;
        public double PrtLos;
        public string Company = "";
        public string Account = "";

        public string FullAccount
        {
            get
            {
                // The two parts are joined with no separator, e.g. "F01" and "123" give "F01123".
                return Company + Account;
            }
        }

        public double GL
        {
            get
            {
                // PrtLos minus PrePrtLos, e.g. 1500 and 1200 give 300; both fields start at 0
                // until set.
                return PrtLos - PrePrtLos;
            }
        }

        public Finacial_B(SmartAccount sAccount)
        {
            this.Company = sAccount.Company;
            this.Account = sAccount.Account;
        }

        public Finacial_B(string company,string account)
        {
            this.Company = company;
            this.Account = account;
        }
    }
}
