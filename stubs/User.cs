// Stand-in for the trading business layer and the trading server behind it. It checks a logon
// against the accounts file that AccountsFile in web.config names (one "CLIENTID,GROUPID,PASSWORD"
// a line) and, when asked to check failed logons, refuses a client ID after 3 failures in a row.
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Web;

namespace FT.TradingBL
{
    public class User
    {
        // Failed logons in a row, by client ID, kept in memory for the life of the site.
        private static readonly Dictionary<string, int> failedLogons = new Dictionary<string, int>();

        public string AuthCode { get; private set; }
        public string AuthMsg { get; private set; }
        public bool IsLogonSuccess { get; private set; }

        public User(string clientId, string password, string arg3, string groupId, string clientIpAddress, int sessResetAttempt, string sessionId, bool checkFailedLogin, bool arg9, bool arg10, string arg11, bool arg12, string arg13, bool arg14)
        {
            lock (failedLogons)
            {
                int failed;
                failedLogons.TryGetValue(clientId, out failed);
                if (checkFailedLogin && failed >= 3)
                {
                    AuthCode = "02";
                    AuthMsg = "Client ID locked after 3 failed logons";
                    return;
                }
                string file = Path.Combine(HttpRuntime.AppDomainAppPath, ConfigurationManager.AppSettings["AccountsFile"]);
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] account = line.Split(',');
                    if (account[0] == clientId && account[2] == password && (groupId == "" || account[1] == groupId))
                    {
                        IsLogonSuccess = true;
                    }
                }
                if (IsLogonSuccess)
                {
                    AuthCode = "00";
                    AuthMsg = "Logon successful";
                    failedLogons.Remove(clientId);
                }
                else
                {
                    AuthCode = "01";
                    AuthMsg = "Invalid client ID, group ID or password";
                    if (checkFailedLogin)
                    {
                        failedLogons[clientId] = failed + 1;
                    }
                }
            }
        }
    }
}
