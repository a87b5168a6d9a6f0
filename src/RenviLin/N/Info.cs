using System;

namespace RenviLin.N
{
    /// <summary>
    /// One instrument: a warrant, a CBBC, or the equity that they are on (UCode = DCode).
    /// </summary>
    public class Info
    {
        public int UCode;
        public int DCode;
        public bool IsCall;
        public string IS;
        public DType DType;
        /// <summary>Percent.</summary>
        public double Delta;
        public double UPrice;
        public double CRatio;
        public double Strike;
        public DateTime MDate;
        public double Bid;
    }
}
