using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace RenviLin.N
{
    public class InfoGenerator
    {
        /// <summary>
        /// Reads one search-results CSV (header: DCode,UCode,Issuer,CallPut,Strike,CRatio,Maturity,
        /// UPrice,Bid,Delta) into S2Info by DCode, and adds each U as an Equity so that its quotes
        /// reach the rows. CallPut is Call/Put for warrants, Bull/Bear for CBBCs.
        /// </summary>
        public static bool GenerateInfos(Dictionary<int, Info> s2Info, string path, bool isWarrant)
        {
            try
            {
                string[] lines = File.ReadAllLines(path);
                string[] header = lines[0].Split(',');
                // Columns are found by header name, so their order in the file does not matter. A
                // missing header gives index -1, which throws and ends the load with false.
                Func<string[], string, string> col = (cols, name) => cols[Array.IndexOf(header, name)].Trim();
                for (int i = 1; i < lines.Length; i++)
                {
                    // An empty file has no lines[0], so it throws and the load returns false.
                    if (lines[i].Trim().Equals("")) continue;
                    string[] cols = lines[i].Split(',');
                    Info info = new Info();
                    info.DCode = int.Parse(col(cols, "DCode"));
                    info.UCode = int.Parse(col(cols, "UCode"));
                    info.IS = col(cols, "Issuer");
                    string cp = col(cols, "CallPut");
                    // The test is case-sensitive: anything but exactly Call or Bull, Put and Bear
                    // included, is taken as not a call.
                    info.IsCall = cp.Equals("Call") || cp.Equals("Bull");
                    info.DType = isWarrant ? DType.Warrant : DType.CBBC;
                    info.Strike = double.Parse(col(cols, "Strike"), CultureInfo.InvariantCulture);
                    info.CRatio = double.Parse(col(cols, "CRatio"), CultureInfo.InvariantCulture);
                    info.MDate = DateTime.ParseExact(col(cols, "Maturity"), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    info.UPrice = double.Parse(col(cols, "UPrice"), CultureInfo.InvariantCulture);
                    info.Bid = double.Parse(col(cols, "Bid"), CultureInfo.InvariantCulture);
                    info.Delta = double.Parse(col(cols, "Delta"), CultureInfo.InvariantCulture);
                    // A repeated DCode overwrites the earlier row, so the last one wins.
                    s2Info[info.DCode] = info;

                    // Only the first D of each U sets the Equity's price and bid. Later Ds with
                    // another UPrice do not change them.
                    if (!s2Info.ContainsKey(info.UCode))
                        s2Info[info.UCode] = new Info { UCode = info.UCode, DCode = info.UCode, IsCall = true, IS = "", DType = DType.Equity, Delta = 100, UPrice = info.UPrice, CRatio = 1, Bid = info.UPrice };
                }
                return true;
            }
            catch (Exception ex)
            {
                // Rows read before the failing line stay in s2Info.
                Logger.WriteLine("Failure in Loading " + path + ": " + ex.Message);
                return false;
            }
        }
    }
}
