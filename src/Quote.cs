/*
 * Turns a split quote message into a Quote carrying mid and size-weighted micro prices, formats
 * numbers compactly for display, and provides a double-buffered grid type. The static index
 * classes fix column and tab positions, while DGWidth holds column widths. Because these are
 * mutable statics rather than constants, anything can reassign them at runtime.
 */
using System;
using System.Windows.Forms;
using QUATEREX.Client.FormsUI.DataGrid;




public class Quote
{
    public DateTime DT;
    public Int32 Symbol;
    public double Bid;
    public double Ask;
    public int BidSize, AskSize, LotSize;
    public double MidP, MicroP, CurS;

    /// <summary>
    /// Reads elements 1 to 6, so the array needs at least seven entries. If any parse fails, the
    /// quote filled so far is returned and the remaining fields keep their defaults.
    /// </summary>
    public static Quote Parse(string[] msgArr)
    {
        Quote quote = new Quote();
        try
        {
            // The timestamp is the local time of parsing; nothing in the message is used for it.
            quote.DT = DateTime.Now;
            quote.Symbol = Int32.Parse(msgArr[1]);
            // Sizes are parsed as doubles and then truncated, so "150.0" is accepted and "150.7"
            // becomes 150.
            quote.BidSize = (int)double.Parse(msgArr[2]);
            quote.AskSize = (int)double.Parse(msgArr[3]);
            quote.LotSize = (int)double.Parse(msgArr[4]);

            quote.Bid = double.Parse(msgArr[5]);
            quote.Ask = double.Parse(msgArr[6]);
            quote.MidP = (quote.Bid + quote.Ask) / 2;
            // When the spread counts as tight, each side is weighted by the opposite size. For
            // example, Bid 10, Ask 10.2, BidSize 300 and AskSize 100 give (1000 + 3060) / 400 =
            // 10.15, which leans toward the ask because the bid side is heavier. Otherwise the
            // micro price falls back to the mid.
            if (SpreadTable.IsTightSpread(quote.Symbol, quote.Bid, quote.Ask))   
                quote.MicroP = (quote.Bid * quote.AskSize + quote.Ask * quote.BidSize) / (quote.BidSize + quote.AskSize);	
            else quote.MicroP = quote.MidP;
        }
        catch (Exception)
        {
            return quote;
        }
        return quote;
    }
}
public class DisPlayVal
{
     /// <summary>
     /// Values below 10,000 show in full. Below a million, integer division truncates toward zero,
     /// so 25,999 gives "25K" and -25,999 gives "-25K". Larger values show in millions with two
     /// decimals, so 1,234,567 gives "1.23M".
     /// </summary>
     public static string ReturnVal(int val) {
        if (Math.Abs(val) < 10000)
            return val.ToString();
        else if (Math.Abs(val) < 1000000)
        { return (val / 1000).ToString() + @"K"; }
        else
        { return (val / 1000000.00).ToString("N2") + @"M"; }
    }
    /// <summary>
    /// Math.Round with no mode rounds halves to even, so 2.5 becomes 2 before formatting.
    /// </summary>
    public static string ReturnVal(double val)
    { return ReturnVal((Int32)Math.Round(val, 0)); }
}

class ADoubleBDG : CustomDG
{
    /// <summary>
    /// Double buffering paints off-screen first, which reduces flicker when the grid redraws often.
    /// </summary>
    public ADoubleBDG() { this.DoubleBuffered = true; }
}




public class TabIndex
{
    public static int Main = 0;
    public static int Control = 1;
    public static int Summary = 2;
    public static int Record = 3;
    
}

public class DGSummaryPTS 
{
    public static int U = 0;
    public static int D = 1;
    public static int PTS = 2;
    public static int Cost = 3;
    public static int FPnL = 4;
    public static int PnL = 5;
    public static int Turnover = 6;
}

public class DGPTS
{
    /// <summary>
    /// Column positions 0 to 39 in the main grid; each value must stay unique and match the order
    /// in which the columns are created.
    /// </summary>
    public static int U = 0;
    public static int D = 1;
    public static int IS = 2;
    public static int Vol = 3;
    
    //U
    public static int UBid = 4;
    public static int UBidR = 5;        //Bid Rank
    public static int UBidK = 6;
    public static int SR = 7;
    public static int SV = 8;

    public static int MinS = 9;
    public static int TSU = 10;
    public static int TBU = 11;
    public static int MaxB = 12;

    public static int BV = 13;
    public static int BR = 14;  
    public static int TB = 15;
    public static int TS = 16; 
    public static int UAsk = 17;
    public static int UAskR = 18;
    public static int UAskK = 19;

    public static int FS = 20;
    public static int FB = 21;
    public static int AP = 22;
    public static int AT = 23;
    public static int DTS = 24;
    public static int APrice = 25;

    public static int Cost = 26;
    public static int Pts = 27;
    public static int PnL = 28;
    public static int ASL = 29;
    public static int Triggered = 30;

    public static int BidSize = 31;
    public static int AskSize = 32;
    public static int Jump = 33;
    public static int DTM = 34;
    public static int OQty = 35;
    public static int IV = 36;
    public static int IVChg = 37;
    public static int RowID = 38;
    public static int RowOrder = 39;
    

}

public class DGWidth
{
    /// <summary>
    /// Width per column, keyed mostly by the DGPTS names.
    /// </summary>
    public static int U = 40;
    public static int D = 45;
    public static int IS = 28;
    public static int Vol= 55;
    public static int USS = 50;
    public static int USR = 30;
    public static int USK = 45;
    public static int SR = 37;
    public static int SV = 47;
    public static int MinS = 50;
    public static int TSU = 50;
    public static int TBU = 50;
    public static int MaxB = 50;

    public static int BR = 37;
    public static int BV = 47;
    public static int TB = 70;
    public static int TS = 70;
    public static int UBS = 50;
    public static int UBR = 30;
    public static int UBK = 45;

    public static int FS = 55;
    public static int FB = 55;
    public static int APrice = 45;
    public static int AP = 45;
    public static int AT = 30;
    public static int AS = 30;

    public static int Cost = 55;
    public static int Pos = 50;
    public static int PnL = 50;
    public static int ASL = 30;
    public static int Triggered = 50;
    public static int BidSize = 55;
    public static int AskSize = 55;
    public static int Jump = 60;
    public static int DTM = 45;
    public static int OQty = 55;
    public static int IV = 40;
    public static int IVChg = 50;
    public static int RowID = 90;
    public static int RowOrder = 70;

}
