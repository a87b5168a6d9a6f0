/*
 * Holds the state of one trading row in a DataGridView: two instruments, U and D, their latest
 * quotes, the trigger settings edited in the grid, and the flags that say which triggers are
 * armed. The Click methods check the profile's risk and guard settings, flip the armed flags, and
 * then register, remove or place orders through UI2ServerMsgSender, scaling prices to integer
 * thousandths. Try2SetVal edits one setting and pushes the change to the server only for a side
 * that is armed. The Update methods store new quotes, positions and cost, then queue grid repaints
 * on the UI thread. Each D quote runs CheckAPCond, which may sell once DBid reaches AP.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace RenviLin.N
{
    public class DGRow
    {

        public Info DInfo;
        public DataGridView DG;
        /// <summary>
        /// Neither Row nor RowID is set by the constructor, so both must be assigned before any
        /// method that paints cells or talks to the server is called.
        /// </summary>
        public DataGridViewRow Row;
        public int RowID;

        public int U;
        public int D;

        public string IS;

        public int RatioVolBoth = 0;

        /// <summary>
        /// Sell-side settings. TSU is sent ×1000 as the trigger level, MinS ×1000 as the order
        /// price, and SV ×1000 truncated; SR is divided by 100 before it goes to SpreadTable.
        /// </summary>
        public double TSU;
        public double MinS;
        public double SV;
        public int SR;

        /// <summary>
        /// Buy-side counterparts of the sell settings above, scaled the same way when sent.
        /// </summary>
        public double TBU;
        public double MaxB;
        public double BV;
        public int BR;

        public double Cost;
        public int Pts;

        /// <summary>
        /// Last U quote stored by UpdateU, which skips any quote with a zero size, so these keep
        /// the previous values in that case.
        /// </summary>
        public double UBid;
        public double UAsk;

        public int UBidSize;
        public int UAskSize;

        public double MicroP;
        /// <summary>
        /// Last D quote, stored by UpdateD without any filtering.
        /// </summary>
        public double DBid;
        public double DAsk;

        public int DBidSize;
        public int DAskSize;

        public bool IsCall;

        /// <summary>
        /// Set by CheckAPCond when it switched the U sell trigger off to make way for an AP order.
        /// </summary>
        public bool RestoreUTS = false;

        /// <summary>
        /// Within this class IsAPOrdering is only ever set to true, so CheckAPCond sends at most
        /// one AP order until it is reset.
        /// </summary>
        public bool IsAPOrdering = false;

        /// <summary>
        /// Set to true when a force order is sent; nothing in this class sets them back to false.
        /// </summary>
        public bool IsFBuying = false;
        public bool IsFSelling = false;

        /// <summary>
        /// Quantity in units; the grid shows it in thousands. UpdateVol and Try2SetVal multiply the
        /// entered value by 1000, so an entry of 5 gives Vol 5000.
        /// </summary>
        public int Vol = 0;
        /// <summary>
        /// True while the matching U trigger is registered with the server; each Click method
        /// toggles its own flag.
        /// </summary>
        public bool ReadyU2Buy = false;
        public bool ReadyU2Sell = false;

        /// <summary>
        /// AP is the D price at which CheckAPCond sells while ReadyD2Sell is on; AT is the number
        /// of price steps AdjustAPWithAT adds above Cost.
        /// </summary>
        public double AP = 3;
        public int AT = 99;
        public bool ReadyD2Sell = false;

        public bool IsAutoSell = false;

        public int StoreIndex = 0;

        /// <summary>
        /// Copies the codes, the call flag and IS from info. Row and RowID are left unset here.
        /// </summary>
        public DGRow(DataGridView dg, Info info)
        {
            DG = dg;
            U = info.UCode;
            D = info.DCode;

            DInfo = info;
            IsCall = info.IsCall;
            IS = info.IS;
        }

        public void ClickUTB()
        {
            // The first checks run only while arming; when ReadyU2Buy is already true the click
            // goes straight through to disarming. This one rejects once the number of active rows
            // returned by DGUpdater reaches the profile maximum.
            if (DGUpdater.ReturnTotalActiveRows() >= MainForm.Profile.MaxTriggerOn && !ReadyU2Buy)
            {
                MsgBoxWriter.Write("Beyond Max Active Rows: " + MainForm.Profile.MaxTriggerOn,MsgBoxType.REJECT);
                return;
            }
            // Realised plus unrealised PnL is compared against the negated limit. For example,
            // with a limit of 5000, a total of -5200 rejects the click.
            if (MainForm.Profile.FloatPnLControl && (DGUpdater.GetTotalUnrealPnL() + DGUpdater.GetTotalPnL()) < -MainForm.Profile.DailyLossLimit && !ReadyU2Buy)
            {
                MsgBoxWriter.Write("Beyond Floating Daily Loss Limit", MsgBoxType.REJECT);
                return;
            }
            // A call is rejected while UAsk is above TBU, and a put while UBid is below TBU, so
            // the trigger is not armed already past its level.
            if (MainForm.Profile.Setting.BTriggerGuarding && !ReadyU2Buy)
            {
                if (IsCall && Floating.LargeT(UAsk, TBU)) {MsgBoxWriter.Write("UAsk > TBU",MsgBoxType.REJECT);return;}
                if (!IsCall && Floating.LessT(UBid, TBU)){MsgBoxWriter.Write("UBid < TBU", MsgBoxType.REJECT);return;}
            }
            if (!ReadyU2Buy && MainForm.D2Quote.ContainsKey(D))
            {
                Quote q = MainForm.D2Quote[D];
                // Vol must be a whole number of lots. With LotSize 2000, a Vol of 5000 leaves 1000
                // and is refused. The check is skipped when MainForm.D2Quote has no quote for D.
                if (Vol % q.LotSize != 0)
                {
                    MsgBoxWriter.Write("Vol(K) is not a multiple of lot size", MsgBoxType.WARNING);
                    return;
                }
            }
            // Unlike the checks above, this one also runs when the row is already armed, so
            // disarming needs nonzero TBU and MaxB as well.
            if(Floating.IsEqual(TBU,0) || Floating.IsEqual(MaxB, 0))
            {
                MsgBoxWriter.Write("TBU or Max Can't be 0",MsgBoxType.WARNING);
                return;
            }
            ReadyU2Buy = !ReadyU2Buy;
            if (ReadyU2Buy)
            {
                // The step direction depends on the call flag: ReturnNextDownPrice for a call and
                // ReturnNextUpPrice for a put, with BR/100 as the last argument.
                double tbm = IsCall ? SpreadTable.ReturnNextDownPrice(U, TBU, BR / 100.0) : SpreadTable.ReturnNextUpPrice(U, TBU, BR / 100.0);
                // Prices go out as rounded integers, TBU and MaxB ×1000 (12.345 becomes 12345) and
                // the computed value ×100000. BV is truncated rather than rounded, so 1.2345
                // becomes 1234.
                UI2ServerMsgSender.AddU2TRow(RowID, MainForm.Profile.AcctIndex, true, U, D, IsCall, (int)Math.Round(TBU * 1000), (int)Math.Round(MaxB * 1000), (int)Math.Round(tbm * 100000), (int)(BV * 1000), Vol, Pts,CustomSetting.IsFOK);
            }
            else
            {
                UI2ServerMsgSender.DelU2TRow(RowID, MainForm.Profile.AcctIndex, U, D, true);
            }
            // Invoke waits until the UI thread has painted the TB cell green when armed and white
            // when disarmed.
            DG.Invoke(new MethodInvoker(() => { Row.Cells[DGPTS.TB].Style.BackColor = ReadyU2Buy ? Color.PaleGreen : Color.White; } ));

        }

        public void ClickUTS()
        {
            // The sell guard applies only with a nonzero position and while arming. It is the
            // mirror of the buy guard: a call is refused with UBid below TSU, a put with UAsk
            // above TSU.
            if(MainForm.Profile.Setting.STriggerGuarding && Pts != 0 && !ReadyU2Sell)
            {
                 
                if(IsCall && Floating.LessT(UBid,TSU)){MsgBoxWriter.Write("UBid < TSU",MsgBoxType.REJECT);return;}
                if(!IsCall && Floating.LargeT(UAsk,TSU)){MsgBoxWriter.Write("UAsk > TSU",MsgBoxType.REJECT);return;}
                
            }
            if (!ReadyU2Sell && MainForm.D2Quote.ContainsKey(D))
            {
                Quote q = MainForm.D2Quote[D];
                if (Vol % q.LotSize != 0)
                {
                    MsgBoxWriter.Write("Vol(K) is not a multiple of lot size", MsgBoxType.WARNING);
                    return;
                }
            }
            if (Floating.IsEqual(TSU, 0) || Floating.IsEqual(MinS, 0))
            {
                MsgBoxWriter.Write("TSU or MinS Can't be 0", MsgBoxType.WARNING);
                return;
            }
            if (!ReadyU2Sell)
            {
                // Arming needs a nonzero position size in DGUpdater.D2TradInfo for D; this check
                // ignores the row's own Pts.
                if (!DGUpdater.D2TradInfo.ContainsKey(D) || DGUpdater.D2TradInfo[D].PtsSize == 0)
                {
                    MsgBoxWriter.Write("No Position is Available", MsgBoxType.WARNING);
                    return;
                }
            }
            ReadyU2Sell = !ReadyU2Sell;
            if (ReadyU2Sell)
            {
                // The sell quantity is capped by the position: Vol 5000 with Pts 3000 sends 3000.
                int volAmt = Math.Min(Vol, Pts);
                // The direction is the reverse of the buy side: a put steps down from TSU and a
                // call steps up.
                double tsm = !IsCall ? SpreadTable.ReturnNextDownPrice(U, TSU, SR / 100.0) : SpreadTable.ReturnNextUpPrice(U, TSU, SR / 100.0);
                UI2ServerMsgSender.AddU2TRow(RowID, MainForm.Profile.AcctIndex, false, U, D, IsCall, (int)Math.Round(TSU * 1000), (int)Math.Round(MinS * 1000), (int)Math.Round(tsm * 100000), (int)(SV * 1000), volAmt, Pts,CustomSetting.IsFOK);
            }
            else UI2ServerMsgSender.DelU2TRow(RowID, MainForm.Profile.AcctIndex, U, D, false);
            DG.Invoke(new MethodInvoker(() => { Row.Cells[DGPTS.TS].Style.BackColor = ReadyU2Sell ? Color.PaleGreen : Color.White; }));
                
        }

        public void ClickFB(bool isByPass)
        {
            // Force buy repeats the floating loss check from ClickUTB but has no active-row limit.
            if (MainForm.Profile.FloatPnLControl && DGUpdater.GetTotalUnrealPnL()  + DGUpdater.GetTotalPnL() < -MainForm.Profile.DailyLossLimit)
            {
                MsgBoxWriter.Write("Beyond DailyLossLimit", MsgBoxType.REJECT);
                return;
            }
            if (Floating.IsEqual(MaxB, 0))
            {
                MsgBoxWriter.Write("MaxB Can't be 0", MsgBoxType.WARNING);
                return;
            }
            // With DTriggerGuarding, a DAsk above MaxB only shows a warning; the order is still
            // sent.
            if (MainForm.Profile.Setting.DTriggerGuarding && Floating.LargeT(DAsk, MaxB))
            {
                MsgBoxWriter.Write("DAsk can't be > MaxB", MsgBoxType.WARNING);
            }
            IsFBuying = true;
            // With TurnOffBLight set, an armed buy trigger is disarmed through ClickUTB before the
            // manual order goes out. Because it is already armed, only ClickUTB's zero check
            // applies.
            if (MainForm.Profile.Setting.TurnOffBLight && ReadyU2Buy) ClickUTB();
            // The limit price is MaxB ×1000 and the quantity is the full Vol. This call uses
            // AcctID, whereas the trigger messages use AcctIndex.
            UI2ServerMsgSender.Order(RowID,MainForm.Profile.AcctID,U, D, true, (int)Math.Round(MaxB * 1000),Vol,false,isByPass);
                                
        }

        public void ClickFS(bool isByPass)
        {
            if (Pts != 0)
            {
                if (Floating.IsEqual(MinS, 0))
                {
                    MsgBoxWriter.Write("MinS Can't be 0",MsgBoxType.WARNING);
                    return;
                }
                // As with force buy, a DBid below MinS only warns and does not stop the sell.
                if (MainForm.Profile.Setting.DTriggerGuarding && Floating.LessT(DBid,MinS))
                {
                    MsgBoxWriter.Write("DBid can't be < MinS",MsgBoxType.WARNING);
                }
                IsFSelling = true;
                // An armed AP sell is switched off first, so CheckAPCond cannot send a second sell
                // for the same position.
                if (ReadyD2Sell)
                {
                    Logger.WriteLine(String.Format("AP Light Close by Force Sell | RowID: {0} | D: {1}", RowID, D));
                    ClickDTS();
                }
                // The quantity is the smaller of position and Vol: Pts 3000 with Vol 5000 sells
                // 3000.
                UI2ServerMsgSender.Order(RowID, MainForm.Profile.AcctID, U, D, false, (int)Math.Round(MinS * 1000), Math.Min(Pts,Vol), false, isByPass);
            }
            else
            {
                MsgBoxWriter.Write("No Position for Force Sell",MsgBoxType.WARNING);
            }
        }

        public void ClickDTS()
        {
            ReadyD2Sell = !ReadyD2Sell;
            // This may be called from CheckAPCond on a quote thread or from a grid click on the UI
            // thread, so the cell is painted through Invoke only when that is required.
            if (DG.InvokeRequired)
            {
                DG.Invoke(new MethodInvoker(() => { Row.Cells[DGPTS.DTS].Style.BackColor = ReadyD2Sell ? Color.PaleGreen : Color.White; } ));
            }
            else
            {
                Row.Cells[DGPTS.DTS].Style.BackColor = ReadyD2Sell ? Color.PaleGreen : Color.White;
            }
            // Running the check as soon as the row is armed sends an AP sell at once if DBid
            // already stands at or above AP.
            if (ReadyD2Sell) CheckAPCond();
            Logger.WriteLine(String.Format("AP Light Change | RowID: {0} | Symbol: {1} | Current State: {2}", RowID, D, ReadyD2Sell));
        }

        /// <summary>
        /// Only records the new auto-sell flag and logs the old and new states; no order or message
        /// is sent here.
        /// </summary>
        public void ClickASL(bool isAutoSell)
        {
            bool isPrevASLOn = IsAutoSell;
            IsAutoSell = isAutoSell;
            Logger.WriteLine(String.Format("ASL Change | RowID: {0} | Symbol: {1} | Prev State: {2} | Current State: {3}",
                RowID, D,isPrevASLOn,IsAutoSell));
        }

        

        public void UpdateVol(int val)
        {
            // A zero entry is ignored, so Vol can't be cleared to 0 through this method. Unlike
            // Try2SetVal, there is no lot-size check here.
            if (val == 0) return;
            Vol = val*1000;
            // The buy side is updated only while the U buy trigger is armed; the sell side is
            // updated while either the U sell trigger or the AP sell is armed.
            if (ReadyU2Buy) UI2ServerMsgSender.ChangeVal(RowID,MainForm.Profile.AcctID, U, D, RowField.kQuantity, Vol, true);
            if (ReadyU2Sell || ReadyD2Sell) UI2ServerMsgSender.ChangeVal(RowID,MainForm.Profile.AcctID, U, D, RowField.kQuantity, Vol, false);
            // The cell gets the thousands figure val, not Vol.
            DG.BeginInvoke(new MethodInvoker(() => { Row.Cells[DGPTS.Vol].Value = val; }));
        }

        public void UpdatePtsSize(int val)
        {
            // Pts is stored even when no trigger is armed, because the sell quantities and
            // CheckAPCond read it.
            Pts = val;
            if (ReadyU2Buy) UI2ServerMsgSender.ChangeVal(RowID,MainForm.Profile.AcctID, U, D, RowField.kPositionSize, Pts, true);
            if (ReadyU2Sell) UI2ServerMsgSender.ChangeVal(RowID,MainForm.Profile.AcctID, U, D, RowField.kPositionSize, Pts, false);
            DG.BeginInvoke(new MethodInvoker(() => { Row.Cells[DGPTS.Pts].Value = DisPlayVal.ReturnVal(val); }));
        }

        public void UpdateCost(double val)
        {
            // Rounded to 4 decimals; UpdatePnL and AdjustAPWithAT both start from this value.
            Cost = Math.Round(val, 4);
            DG.BeginInvoke(new MethodInvoker(() => { Row.Cells[DGPTS.Cost].Value = Cost; }));
        }

        public void UpdatePnL()
        {
            
            // Computed before queuing, so the cell shows the value as of this call. For example,
            // DBid 0.125, Cost 0.120 and Pts 10000 give 50.
            double pnl = Math.Round((DBid - Cost) * Pts);
            DG.BeginInvoke(new MethodInvoker(() => {
                Row.Cells[DGPTS.PnL].Value = pnl;
                Color c = Color.White;
                // With PnLColor 1 the colour follows the sign of pnl; with any other setting it
                // stays white.
                if (MainForm.Profile.Setting.PnLColor == 1)
                {
                    if (Floating.LargeT(pnl, 0)) c = MainForm.Profile.Setting.ProfitColor;
                    else if (Floating.IsEqual(pnl, 0)) c = MainForm.Profile.Setting.FlatColor;
                    else if (Floating.LessT(pnl, 0)) c = MainForm.Profile.Setting.LossColor;
                }
                Row.Cells[DGPTS.U].Style.BackColor = c;
                Row.Cells[DGPTS.D].Style.BackColor = c;
                Row.Cells[DGPTS.IS].Style.BackColor = c;
                Row.Cells[DGPTS.Cost].Style.BackColor = c;
                Row.Cells[DGPTS.Pts].Style.BackColor = c;
                Row.Cells[DGPTS.PnL].Style.BackColor = c;

                Row.Cells[DGPTS.APrice].Style.BackColor = c;

                

                // With ColColor 1 the editable columns get Color.Empty and so fall back to the
                // grid's default style instead of the PnL colour.
                Color col = MainForm.Profile.Setting.ColColor == 1 ? Color.Empty :  c;
                Row.Cells[DGPTS.FB].Style.BackColor = col;
                Row.Cells[DGPTS.FS].Style.BackColor = col;
                Row.Cells[DGPTS.Vol].Style.BackColor = col;
                Row.Cells[DGPTS.BR].Style.BackColor = col;
                Row.Cells[DGPTS.BV].Style.BackColor = col;
                Row.Cells[DGPTS.SR].Style.BackColor = col;
                Row.Cells[DGPTS.SV].Style.BackColor = col;

                // When TBUColor is 1, the TBU background is left to the price-match highlight in
                // UpdateU.
                if(MainForm.Profile.Setting.TBUColor != 1) Row.Cells[DGPTS.TBU].Style.BackColor = col;
                Row.Cells[DGPTS.TSU].Style.BackColor = col;
                Row.Cells[DGPTS.MaxB].Style.BackColor = col;
                Row.Cells[DGPTS.MinS].Style.BackColor = col;

                Row.Cells[DGPTS.Triggered].Style.BackColor = c;
                // A displayed size of "0" turns the cell black, marking an empty side of the D
                // book.
                if (Row.Cells[DGPTS.BidSize].Value.ToString().Equals("0")) Row.Cells[DGPTS.BidSize].Style.BackColor = Color.Black;
                else Row.Cells[DGPTS.BidSize].Style.BackColor = c;
                if (Row.Cells[DGPTS.AskSize].Value.ToString().Equals("0")) Row.Cells[DGPTS.AskSize].Style.BackColor = Color.Black;
                else Row.Cells[DGPTS.AskSize].Style.BackColor = c;
                
                
            } ));
        }

        public void UpdateU(Quote q, Info info)
        {            
            // A quote with a zero size is dropped whole, which also keeps the divisions below from
            // dividing by zero.
            if (q.BidSize == 0 || q.AskSize == 0) return;

            UBid = q.Bid;
            UAsk = q.Ask;
            UBidSize = q.BidSize;
            UAskSize = q.AskSize;

            // BS is the bid's share of both sizes in percent: BidSize 3000 and AskSize 1000 give
            // 75. It is forced to 0 unless SpreadTable.IsTightSpread accepts the bid and ask.
            double BS = (q.BidSize * 100.0) / (q.BidSize + q.AskSize);
            if(!SpreadTable.IsTightSpread(q.Symbol, q.Bid, q.Ask)) BS = 0;
            

            DG.BeginInvoke(new MethodInvoker(() => {
                // For a call the columns show the quote as it is. For a put the bid and ask are
                // shown in swapped columns, and the shares swap with them.
                if (IsCall)
                {
                    // Floating.LargeET against 1000 and 100 picks N0, N1 or N2, so larger prices
                    // show fewer decimals.
                    Row.Cells[DGPTS.UAsk].Value = q.Ask.ToString(Floating.LargeET(q.Ask, 1000) ? "N0" : (Floating.LargeET(q.Ask, 100) ? "N1" : "N2"));
                    if (Floating.IsEqual(BS, 0)) Row.Cells[DGPTS.UAskR].Value = "0";
                    else Row.Cells[DGPTS.UAskR].Value = (100.0 - BS).ToString("N0");
                    // Sizes under 10000 are shown in thousands with one decimal (2500 shows as
                    // "2.5"); larger ones use integer division (25300 shows as 25).
                    if (UAskSize < 10000) Row.Cells[DGPTS.UAskK].Value = (UAskSize / 1000.0).ToString("N1");
                    else Row.Cells[DGPTS.UAskK].Value = UAskSize / 1000;
                    Row.Cells[DGPTS.UBid].Value = q.Bid.ToString(Floating.LargeET(q.Bid, 1000) ? "N0" : (Floating.LargeET(q.Bid, 100) ? "N1" : "N2"));
                    Row.Cells[DGPTS.UBidR].Value = (BS).ToString("N0");
                    if (UBidSize < 10000) Row.Cells[DGPTS.UBidK].Value = (UBidSize / 1000.0).ToString("N1");
                    else Row.Cells[DGPTS.UBidK].Value = UBidSize / 1000;
                }
                else
                {
                    Row.Cells[DGPTS.UAsk].Value = q.Bid.ToString(Floating.LargeET(q.Bid, 1000) ? "N0" : (Floating.LargeET(q.Bid, 100) ? "N1" : "N2"));
                    if (BS == 0) Row.Cells[DGPTS.UAskR].Value = "0";
                    else Row.Cells[DGPTS.UAskR].Value = BS.ToString("N0");
                    if (UBidSize < 10000) Row.Cells[DGPTS.UAskK].Value = (UBidSize / 1000.0).ToString("N1");
                    else Row.Cells[DGPTS.UAskK].Value = UBidSize / 1000;
                    Row.Cells[DGPTS.UBid].Value = q.Ask.ToString(Floating.LargeET(q.Ask, 1000) ? "N0" : (Floating.LargeET(q.Ask, 100) ? "N1" : "N2"));
                    Row.Cells[DGPTS.UBidR].Value = (100.0 - BS).ToString("N0");
                    if (UAskSize < 10000) Row.Cells[DGPTS.UBidK].Value = (UAskSize / 1000.0).ToString("N1");
                    else Row.Cells[DGPTS.UBidK].Value = UAskSize / 1000;
                }
            } ));
            // This block is queued to the UI thread too. It compares the live price exactly with
            // the TBU text in the grid and highlights the cell when the price sits on the trigger.
            DG.BeginInvoke(new MethodInvoker(() => {
                // This is the mode in which UpdatePnL and SellReset leave the TBU background
                // alone, so this block decides it: gold with red text on a match, and white with
                // black text otherwise.
                if (MainForm.Profile.Setting.TBUColor == 1)
                {
                    if (IsCall)
                    {
                        if (q.Ask.CompareTo(double.Parse(Row.Cells[DGPTS.TBU].Value.ToString())) == 0)
                        {
                            Row.Cells[DGPTS.TBU].Style.ForeColor = Color.Red;
                            Row.Cells[DGPTS.TBU].Style.BackColor = Color.Gold;
                        }
                        else
                        {
                            Row.Cells[DGPTS.TBU].Style.ForeColor = Color.Black;
                            Row.Cells[DGPTS.TBU].Style.BackColor = Color.White;
                        }
                    }
                    else
                    {
                        if (q.Bid.CompareTo(double.Parse(Row.Cells[DGPTS.TBU].Value.ToString())) == 0)
                        {
                            Row.Cells[DGPTS.TBU].Style.ForeColor = Color.Red;
                            Row.Cells[DGPTS.TBU].Style.BackColor = Color.Gold;
                        }
                        else
                        {
                            Row.Cells[DGPTS.TBU].Style.ForeColor = Color.Black;
                            Row.Cells[DGPTS.TBU].Style.BackColor = Color.White;
                        }
                    }
                }
            }));
        }

        

        public void UpdateD(Quote q, Info info)
        {
            DBid = q.Bid;
            DAsk = q.Ask;
            DBidSize = q.BidSize;
            DAskSize = q.AskSize;

            double cP = 0;
            // The reference price is DBid, then DAsk when the bid is NaN or not above 0.00001, and
            // otherwise 0.
            if (!Double.IsNaN(DBid) && DBid > 0.00001) cP = DBid;
            else if (!Double.IsNaN(DAsk) && DAsk > 0.00001) cP = DAsk;
            // Runs on every D quote, before the display work, so an AP sell goes out as soon as
            // DBid reaches AP.
            CheckAPCond();
            
            
            

            double jumpVal = 0;
            double impliedVol = 0;
            double oldImpliedVol = 0;

            if (info.DType == DType.Warrant)
            {
                // Delta is taken as a percentage. For example, Delta 50, a U step of 0.1, a D step
                // of 0.001 and CRatio 10 give 0.5×0.1/(0.001×10) = 5.
                jumpVal = (((info.Delta / 100.0) * SpreadTable.ReturnUpSpread(U, info.UPrice)) / (SpreadTable.ReturnUpSpread(D, cP) * info.CRatio));
                // Time to maturity is in years (days/365) with a zero rate, and the result is
                // scaled ×100. The put branch prices from the FS cell's current text, which still
                // holds the previous DBid because the new one is only queued below.
                impliedVol = info.IsCall ? BSModel.ReturnCallImpliedVol(info.UPrice, info.Strike, 0.0, (info.MDate.Subtract(DateTime.Now).TotalDays) / 365.0, info.Bid * info.CRatio) * 100 : 
                                            BSModel.ReturnPutImpliedVol(info.UPrice, info.Strike, 0.0, (info.MDate.Subtract(DateTime.Now).TotalDays) / 365.0, Double.Parse(Row.Cells[DGPTS.FS].Value.ToString()) * info.CRatio) * 100;
                // Read before the queued update overwrites IV, so IVChg shows the change since the
                // last repaint.
                oldImpliedVol = Double.Parse(Row.Cells[DGPTS.IV].Value.ToString());
            }
            DG.BeginInvoke(new MethodInvoker(() => {
                Row.Cells[DGPTS.FS].Value = DBid.ToString(Floating.LargeET(DBid, 1000) ? "N0": (Floating.LargeET(DBid, 100) ? "N1" : "N3"));
                Row.Cells[DGPTS.FB].Value = DAsk.ToString(Floating.LargeET(DAsk, 1000)  ? "N0" : (Floating.LargeET(DAsk, 100) ? "N1" : "N3"));
                Row.Cells[DGPTS.BidSize].Value = DisPlayVal.ReturnVal(DBidSize);
                Row.Cells[DGPTS.AskSize].Value = DisPlayVal.ReturnVal(DAskSize);
                if (info.DType == DType.Warrant)
                {
                    Row.Cells[DGPTS.Jump].Value = jumpVal.ToString("N2");
                    Row.Cells[DGPTS.IV].Value = impliedVol.ToString("N2");
                    Row.Cells[DGPTS.IVChg].Value = (impliedVol - oldImpliedVol).ToString("N2");
                }
            
                
            }));
            
            

        }

        public void SellReset()
        {
            // Returns while no grid row is attached yet.
            if (Row == null) return;
            // The profit cell and the colour reset are queued to the UI thread.
            DG.BeginInvoke(new MethodInvoker(() => {
                Row.Cells[DGPTS.PnL].Value = 0;
                Row.Cells[DGPTS.U].Style.BackColor = Color.White;
                Row.Cells[DGPTS.D].Style.BackColor = Color.White;
                Row.Cells[DGPTS.IS].Style.BackColor = Color.White;
                Row.Cells[DGPTS.Cost].Style.BackColor = Color.White;
                Row.Cells[DGPTS.Pts].Style.BackColor = Color.White;
                Row.Cells[DGPTS.PnL].Style.BackColor = Color.White;
                Row.Cells[DGPTS.Triggered].Style.BackColor = Color.White;
                Row.Cells[DGPTS.APrice].Style.BackColor = Color.White;

                Row.Cells[DGPTS.Vol].Style.BackColor = Color.Empty;
                Row.Cells[DGPTS.BR].Style.BackColor = Color.Empty;
                Row.Cells[DGPTS.SR].Style.BackColor = Color.Empty;
                Row.Cells[DGPTS.BV].Style.BackColor = Color.Empty;
                Row.Cells[DGPTS.SV].Style.BackColor = Color.Empty;

                if (MainForm.Profile.Setting.TBUColor != 1) Row.Cells[DGPTS.TBU].Style.BackColor = Color.Empty;
                Row.Cells[DGPTS.TSU].Style.BackColor = Color.Empty;
                Row.Cells[DGPTS.MaxB].Style.BackColor = Color.Empty;
                Row.Cells[DGPTS.MinS].Style.BackColor = Color.Empty;
                Row.Cells[DGPTS.FB].Style.BackColor = Color.Empty;
                Row.Cells[DGPTS.FS].Style.BackColor = Color.Empty;

                if (Row.Cells[DGPTS.BidSize].Value.ToString().Equals("0")) Row.Cells[DGPTS.BidSize].Style.BackColor = Color.Black;
                else Row.Cells[DGPTS.BidSize].Style.BackColor = Color.White;
                if (Row.Cells[DGPTS.AskSize].Value.ToString().Equals("0")) Row.Cells[DGPTS.AskSize].Style.BackColor = Color.Black;
                else Row.Cells[DGPTS.AskSize].Style.BackColor = Color.White;
            }));
        }

        public void SeparationReset(bool isSep)
        {
            // The four order buttons are centred when separation is off or the D spread is tight.
            // Otherwise FS and TB are pushed left and FB and TS right.
            if (SpreadTable.IsTightSpread(D, DBid, DAsk) || !isSep)
            {
                DG.BeginInvoke(new MethodInvoker(() =>
                {
                    Row.Cells[DGPTS.FS].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    Row.Cells[DGPTS.FB].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    Row.Cells[DGPTS.TS].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    Row.Cells[DGPTS.TB].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                }));
            }
            else
            {
                DG.BeginInvoke(new MethodInvoker(() =>
                {
                    Row.Cells[DGPTS.FS].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    Row.Cells[DGPTS.FB].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    Row.Cells[DGPTS.TS].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    Row.Cells[DGPTS.TB].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }));
            }
        }

        

        public void AdjustAPWithAT()
        {
            // With no cost recorded, AP keeps its current value.
            if (Floating.IsEqual(Cost, 0)) return;
            // Starts from the Cost of the row registered under RowID in DGUpdater.ID2Rows and
            // applies ReturnNextUpPrice for D AT times. If each step added 0.001, a cost of 0.100
            // with AT 5 would give 0.105.
            double ap = DGUpdater.ID2Rows[RowID].Cost;
            for (int i = 0; i < AT; i++)
            {
                ap = SpreadTable.ReturnNextUpPrice(D, ap);
            }
            AP = ap;
            // The AP cell is written directly, not through BeginInvoke, so this assumes the call
            // comes from the thread that owns the grid.
            DGUpdater.ID2Rows[RowID].Row.Cells[DGPTS.AP].Value = AP.ToString("N3");
            Logger.WriteLine(String.Format("AP Adjust | RowID: {0} | D: {1} | Current Value: {2}", RowID, D, AP));
        }

        public void CheckAPCond()
        {
            // An AP sell needs the AP flag armed with both a position and a quantity.
            if (ReadyD2Sell && Pts != 0 && Vol != 0)
            {
                if (Floating.LargeET(DBid, AP))
                {
                    if (!IsAPOrdering)
                    {
                        // An armed U sell trigger is switched off through ClickUTS, and RestoreUTS
                        // records that it was on so it can be re-armed.
                        if (ReadyU2Sell)
                        {
                            ClickUTS();
                            RestoreUTS = true;
                        }
                        IsAPOrdering = true;
                        // The sell is priced at the current DBid ×1000, and its quantity is the
                        // smallest of Vol, DBidSize and Pts. Vol 5000, DBidSize 2000 and Pts 3000
                        // send 2000.
                        UI2ServerMsgSender.Order(RowID, MainForm.Profile.AcctID, U, D, false, (int)Math.Round(DBid * 1000), Math.Min(Math.Min(Vol, DBidSize), Pts),false,false);
                    }
                }
            }
        }

        /// <summary>
        /// The value comes from the cell's text when cell is given and from val otherwise. min, max
        /// and precision govern validation and rounding, and dgPts chooses which field changes.
        /// </summary>
        public void Try2SetVal(DataGridViewCell cell, double val, int rowID, int dgPts, double min, double max, int precision)
        {
            string oldVal = "";
            // The current value is captured for the chosen column from the row registered under
            // rowID, so a rejected edit can be written back to the cell. Vol is captured in
            // thousands, rounded to precision. Any other column throws.
            if (dgPts == DGPTS.TBU) oldVal = DGUpdater.ID2Rows[rowID].TBU.ToString();
            else if (dgPts == DGPTS.TSU) oldVal = DGUpdater.ID2Rows[rowID].TSU.ToString();
            else if (dgPts == DGPTS.MaxB) oldVal = DGUpdater.ID2Rows[rowID].MaxB.ToString();
            else if (dgPts == DGPTS.MinS) oldVal = DGUpdater.ID2Rows[rowID].MinS.ToString();
            else if (dgPts == DGPTS.BR) oldVal = DGUpdater.ID2Rows[rowID].BR.ToString();
            else if (dgPts == DGPTS.SR) oldVal = DGUpdater.ID2Rows[rowID].SR.ToString();
            else if (dgPts == DGPTS.BV) oldVal = DGUpdater.ID2Rows[rowID].BV.ToString();
            else if (dgPts == DGPTS.SV) oldVal = DGUpdater.ID2Rows[rowID].SV.ToString();
            else if (dgPts == DGPTS.AP) oldVal = DGUpdater.ID2Rows[rowID].AP.ToString();
            else if (dgPts == DGPTS.AT) oldVal = DGUpdater.ID2Rows[rowID].AT.ToString();
            else if (dgPts == DGPTS.Vol) oldVal = (Math.Round(DGUpdater.ID2Rows[rowID].Vol / 1000.0, precision)).ToString();
            else throw new Exception();

            double newVal = 0;
            try
            {
                if (cell != null) newVal = Double.Parse(cell.Value.ToString());
                else newVal = val;
                // Out-of-range values restore the old text and stop before any field changes.
                if (Floating.LargeT(newVal,max)|| Floating.LessT(newVal, min))
                {
                    MsgBoxWriter.Write("Not in Range: " + min.ToString() + " - " + max.ToString(),MsgBoxType.WARNING); 
                    if (cell != null) cell.Value = oldVal;
                    return;
                }
            }
            catch (Exception ex)
            {
                cell.Value = oldVal;
                return;
            }
            if (dgPts == DGPTS.TBU)
            {
                // While the buy trigger is armed, a new TBU already crossed by the market is
                // refused by the same rules as ClickUTB. The return leaves the cell's text
                // unchanged.
                if (MainForm.Profile.Setting.BTriggerGuarding && ReadyU2Buy)
                {
                    if (IsCall && Floating.LargeT(UAsk,newVal))
                    {
                        MsgBoxWriter.Write("UAsk > TBU", MsgBoxType.REJECT);
                    return;
                    }
                    if (!IsCall && Floating.LessT(UBid, newVal))
                    {
                        MsgBoxWriter.Write("UBid < TBU", MsgBoxType.REJECT);
                        return;
                    }
                }
                TBU = Math.Round(newVal, precision);
                // While armed, both TBU and the stepped value derived from it are resent, because
                // that value depends on TBU.
                if (ReadyU2Buy)
                { 
                    UI2ServerMsgSender.ChangeVal(rowID,MainForm.Profile.AcctID, U, D, RowField.kTbuOrTsu, (int)Math.Round(TBU * 1000), true);
                    double newVal2 = IsCall ? SpreadTable.ReturnNextDownPrice(U, TBU, BR / 100.0) : SpreadTable.ReturnNextUpPrice(U, TBU, BR / 100.0);
                    UI2ServerMsgSender.ChangeVal(rowID, MainForm.Profile.AcctID, U, D, RowField.kTbmOrTsm, (int)Math.Round(newVal2 * 100000), true);
                }
            }
            else if (dgPts == DGPTS.TSU)
            {
                if (MainForm.Profile.Setting.STriggerGuarding && ReadyU2Sell)
                {
                    if (IsCall && Floating.LessT(UBid, newVal))
                    {
                        MsgBoxWriter.Write("UBid < TSU", MsgBoxType.REJECT);
                        return;
                    }
                    if (!IsCall && Floating.LargeT(UAsk, newVal))
                    {
                        MsgBoxWriter.Write("UAsk > TSU", MsgBoxType.REJECT);
                        return;
                    }
                }
                TSU = Math.Round(newVal, precision);
                if (ReadyU2Sell)
                {
                    UI2ServerMsgSender.ChangeVal(rowID,MainForm.Profile.AcctID, U, D, RowField.kTbuOrTsu, (int)Math.Round(TSU * 1000), false);
                    double newVal2 = !IsCall ? SpreadTable.ReturnNextDownPrice(U, TSU, SR / 100.0) : SpreadTable.ReturnNextUpPrice(U, TSU, SR / 100.0);
                    UI2ServerMsgSender.ChangeVal(rowID, MainForm.Profile.AcctID, U, D, RowField.kTbmOrTsm, (int)Math.Round(newVal2 * 100000), false);
                }
            }
            else if (dgPts == DGPTS.MaxB)
            {
                MaxB = Math.Round(newVal, precision);
                if (ReadyU2Buy) UI2ServerMsgSender.ChangeVal(rowID,MainForm.Profile.AcctID, U, D, RowField.kPrice, (int)Math.Round(MaxB * 1000), true);
            }
            else if (dgPts == DGPTS.MinS)
            {
                MinS = Math.Round(newVal, precision);
                if (ReadyU2Sell) UI2ServerMsgSender.ChangeVal(rowID,MainForm.Profile.AcctID, U, D, RowField.kPrice, (int)Math.Round(MinS * 1000), false);
            }
            else if (dgPts == DGPTS.BR)
            {
                // BR and SR are truncated to int, so 12.7 becomes 12. Only the derived value is
                // resent, since the step is all they feed.
                BR = (int)newVal;
                if (ReadyU2Buy)
                {
                    double newVal2 = IsCall ? SpreadTable.ReturnNextDownPrice(U, TBU, BR / 100.0) : SpreadTable.ReturnNextUpPrice(U, TBU, BR / 100.0);
                    UI2ServerMsgSender.ChangeVal(rowID, MainForm.Profile.AcctID, U, D, RowField.kTbmOrTsm, (int)Math.Round(newVal2 * 100000), true);
                }
            }
            else if (dgPts == DGPTS.SR)
            {
                SR = (int)newVal;
                if (ReadyU2Sell)
                {
                    double newVal2 = !IsCall ? SpreadTable.ReturnNextDownPrice(U, TSU, SR / 100.0) : SpreadTable.ReturnNextUpPrice(U, TSU, SR / 100.0);
                    UI2ServerMsgSender.ChangeVal(rowID, MainForm.Profile.AcctID, U, D, RowField.kTbmOrTsm, (int)Math.Round(newVal2 * 100000), false);
                 }
            }
            else if (dgPts == DGPTS.BV)
            {
                BV = newVal;
                if (ReadyU2Buy) UI2ServerMsgSender.ChangeVal(rowID,MainForm.Profile.AcctID, U, D, RowField.kBvOrSv,(int)(BV * 1000),true);
            }
            else if (dgPts == DGPTS.SV)
            {
                SV = newVal;
                if (ReadyU2Sell) UI2ServerMsgSender.ChangeVal(rowID,MainForm.Profile.AcctID, U, D, RowField.kBvOrSv, (int)(SV * 1000), false);
            }
            else if(dgPts == DGPTS.Vol)
            {
                // Entered in thousands and rounded to units, so 2.5 becomes 2500. It must be a
                // whole number of lots, or the old text is put back.
                int newVal2 = (int)Math.Round(newVal * 1000);
                if (MainForm.D2Quote.ContainsKey(D))
                {
                    
                    Quote q = MainForm.D2Quote[D];
                    if (newVal2 % q.LotSize != 0)
                    {
                        MsgBoxWriter.Write("Vol(K) is not a multiple of lot size", MsgBoxType.WARNING);
                        if (cell != null) cell.Value = oldVal;
                        return;
                    }
                }
                Vol = newVal2; 
                if (ReadyU2Buy || ReadyU2Buy) UI2ServerMsgSender.ChangeVal(rowID,MainForm.Profile.AcctID, U, D,RowField.kQuantity, Vol, true);
                if (ReadyU2Sell) UI2ServerMsgSender.ChangeVal(rowID,MainForm.Profile.AcctID, U, D, RowField.kQuantity, Vol, false);
            }
            else if (dgPts == DGPTS.AP)
            {
                AP = Math.Round(newVal, precision);
                Logger.WriteLine(String.Format("AP Change | RowID: {0} | D: {1} | Current Value: {2}", RowID, D, AP));
                CheckAPCond();
            }
            else if (dgPts == DGPTS.AT)
            {
                AT = (int)newVal;
                Logger.WriteLine(String.Format("AT Change | RowID: {0} | D: {1} | Current Value: {2}", RowID, D, AT));
                // A new AT recomputes AP from Cost, then checks at once whether DBid already meets
                // it.
                AdjustAPWithAT();
                CheckAPCond();
            }

            
            // The cell shows the value with precision decimals and group separators removed, so
            // 1234.5 at precision 2 shows as "1234.50".
            DG.BeginInvoke(new MethodInvoker(() => { Row.Cells[dgPts].Value = newVal.ToString("N" + precision.ToString()).Replace(",", ""); })); 
        }
    }        
}
