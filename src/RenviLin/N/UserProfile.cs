using System;
using System.Collections.Generic;
using System.IO;

namespace RenviLin.N
{
    /// <summary>
    /// One trading account of a site. The list comes from Config/[site]_accounts.csv; the limits
    /// that the server holds (DailyLossLimit, PP, MaxOrderSize) arrive with the logon response.
    /// Passwords are checked by the server and are not kept here.
    /// </summary>
    public class UserProfile
    {
        public static Dictionary<string, UserProfile> AcctID2Profile = new Dictionary<string, UserProfile>();
        /// <summary>The cbSites items, by index.</summary>
        private static readonly string[] Sites = { "Site2" };

        public string AcctID;
        public int AcctIndex;
        public string IP;
        public int TriggerPort;
        /// <summary>0 none, 1 e-mailed token, 2 authenticator code.</summary>
        public int TwoFactor;
        public string Email;
        /// <summary>Base32 shared secret of the authenticator (TwoFactor 2).</summary>
        public string GAuthKey;
        public int MaxRowCount;
        public int MaxTriggerOn;
        public bool FloatPnLControl;
        public long DailyLossLimit;
        public long PP;
        public int MaxOrderSize;
        public CustomSetting Setting;

        public static void DownloadUserProfile(int site)
        {
            AcctID2Profile.Clear();
            try
            {
                string[] lines = File.ReadAllLines(Path.Combine(Environment.CurrentDirectory, "Config", Sites[site] + "_accounts.csv"));
                string[] header = lines[0].Split(',');
                for (int i = 1; i < lines.Length; i++)
                {
                    if (lines[i].Trim().Equals("")) continue;
                    string[] cols = lines[i].Split(',');
                    Func<string, string> col = name => cols[Array.IndexOf(header, name)].Trim();
                    UserProfile p = new UserProfile();
                    p.AcctID = col("AcctID");
                    p.AcctIndex = int.Parse(col("AcctIndex"));
                    p.IP = col("IP");
                    p.TriggerPort = int.Parse(col("TriggerPort"));
                    p.TwoFactor = int.Parse(col("TwoFactor"));
                    p.Email = col("Email");
                    p.GAuthKey = col("GAuthKey");
                    p.MaxRowCount = int.Parse(col("MaxRowCount"));
                    p.MaxTriggerOn = int.Parse(col("MaxTriggerOn"));
                    p.FloatPnLControl = col("FloatPnLControl").Equals("1");
                    AcctID2Profile[p.AcctID] = p;
                }
            }
            catch (Exception ex)
            {
                MsgBoxWriter.Write("Failure in Loading Accounts of " + Sites[site] + ": " + ex.Message, MsgBoxType.ERROR);
            }
        }

        public static void SaveCustomSetting(CustomSetting setting, string path)
        {
            CustomSetting.Serialize(setting, path);
        }

        public static CustomSetting LoadCustomSetting(string path)
        {
            return CustomSetting.DeSerialize(path);
        }
    }
}
