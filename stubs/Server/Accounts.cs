// Part of the stand-in for the broker's trade server: its accounts (stubdata/accounts.csv) and the check of an
// id and password at sign-in, answered with the account list package 1503.
using System;
using System.Collections.Generic;
using System.Linq;
using Intelligence;
using Package;

namespace Stubs
{
    internal sealed class LoginAccount
    {
        public string LoginId;
        public string Password;
        public string Name;
        public char LoginType;
        public CERT_STATUS Cert;
        public readonly List<P001503_2> Rows = new List<P001503_2>();
    }

    internal static class AccountBook
    {
        private static Dictionary<string, LoginAccount> logins;
        // The stand-in's session keys: the EncryID it hands out for an id, and the id each key reads back to.
        private static readonly Dictionary<string, string> idOfKey = new Dictionary<string, string>();

        public static LoginAccount Find(string loginId)
        {
            lock (idOfKey)
            {
                if (logins == null) logins = Load();
                LoginAccount login;
                return logins.TryGetValue(loginId.Trim().ToUpperInvariant(), out login) ? login : null;
            }
        }

        private static Dictionary<string, LoginAccount> Load()
        {
            Dictionary<string, LoginAccount> result = new Dictionary<string, LoginAccount>();
            foreach (Dictionary<string, string> row in DataFiles.ReadCsv("accounts.csv"))
            {
                string id = row["LoginId"].ToUpperInvariant();
                LoginAccount login;
                if (!result.TryGetValue(id, out login))
                {
                    login = new LoginAccount();
                    login.LoginId = id;
                    login.Password = row["Password"];
                    login.Name = row["Name"];
                    login.LoginType = row["LoginType"].Length > 0 ? row["LoginType"][0] : 'A';
                    login.Cert = (CERT_STATUS)Enum.Parse(typeof(CERT_STATUS), row["Cert"], true);
                    result.Add(id, login);
                }
                P001503_2 account = new P001503_2();
                account.BrokeId = row["BrokerId"];
                account.Account = row["Account"];
                account.TRADER = row["Trader"];
                account.TRDNAME = row["TraderName"];
                account.DayTrade = row["DayTrade"] == "Y";
                account.MIT = row["MIT"] == "Y";
                account.isSpeedy = row["Speedy"] == "Y";
                login.Rows.Add(account);
            }
            return result;
        }

        /// <summary>The key (EncryID) the server gives a login id; the same id always gets the same key.</summary>
        public static string KeyOf(string loginId)
        {
            string id = loginId.Trim().ToUpperInvariant();
            lock (idOfKey)
            {
                foreach (KeyValuePair<string, string> pair in idOfKey)
                    if (pair.Value == id) return pair.Key;
                string key = "K" + (idOfKey.Count + 1).ToString("000") + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();
                idOfKey.Add(key, id);
                return key;
            }
        }

        public static string IdOfKey(string key)
        {
            lock (idOfKey)
            {
                string id;
                return key != null && idOfKey.TryGetValue(key, out id) ? id : "";
            }
        }

        /// <summary>Checks an id and password; on success the 1503 package of the login, else null with the reason.</summary>
        public static P001503 SignIn(string loginId, string password, out string error)
        {
            error = "";
            LoginAccount login = string.IsNullOrEmpty(loginId) ? null : Find(loginId);
            if (login == null) { error = "查無此帳號"; return null; }
            if (login.Password != (password ?? "")) { error = "密碼錯誤"; return null; }
            return Package1503(login);
        }

        public static P001503 Package1503(LoginAccount login)
        {
            P001503 p = new P001503();
            p.Code = 0;
            p.ID = login.LoginId;
            p.Name = login.Name;
            p.LoginType = login.LoginType;
            p.EncryID = KeyOf(login.LoginId);
            p.p001503_2 = login.Rows.ToArray();
            return p;
        }
    }
}
