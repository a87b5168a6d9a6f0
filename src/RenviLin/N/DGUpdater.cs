/*
 * Static hub for the main window's grids: call, put, Summary, Records and messages. Init must run
 * first: it builds the grids, forces their handles, hooks the call and put grids' events and
 * replays the appearance actions that InitAppearance queued. ID2Rows ties each grid row to its
 * DGRow through the ID stored in the row's RowID cell. D2OrderProcessor keeps one position per D
 * code. Quotes reach rows through UpdateQuote, and execution reports reach the processors, rows,
 * Records and Summary through UpdatePts. RegularTask refreshes the Summary periodically.
 * CreateRow, UpdatePts and UpdateSummary marshal their UI work onto the form's thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QUATEREX.Client.FormsUI.DataGrid;

namespace RenviLin.N
{
    /// <summary>
    /// Builds the grids of the main window and keeps their rows in step with quotes, fills and the
    /// trader's clicks, edits and shortcut keys.
    /// </summary>
    public class DGUpdater
    {
        /// <summary>
        /// DGCall and DGPut stay null until Init; MainGrids skips a null grid.
        /// </summary>
        public static CustomDG DGCall;
        public static CustomDG DGPut;
        public static CustomDG DGSummary;
        public static CustomDG DGRecords;
        public static CustomDG DGMsgBox;

        /// <summary>
        /// Keyed by the row ID written into each row's RowID cell, not by grid position, so sorting
        /// and filtering leave the mapping intact.
        /// </summary>
        public static ConcurrentDictionary<int, DGRow> ID2Rows = new ConcurrentDictionary<int, DGRow>();
        /// <summary>
        /// One processor per D code, created on the first execution report for that D in UpdatePts;
        /// Summary rows and the Get totals all read from it.
        /// </summary>
        public static ConcurrentDictionary<int, OrderProcessor> D2OrderProcessor = new ConcurrentDictionary<int, OrderProcessor>();
        /// <summary>The position kept per D: the same processors as D2OrderProcessor.</summary>
        public static ConcurrentDictionary<int, OrderProcessor> D2TradInfo { get { return D2OrderProcessor; } }

        /// <summary>
        /// Used to run CreateRow and UpdatePts' grid work on the UI thread when called from another
        /// thread.
        /// </summary>
        private static Form s_form;
        private static ComboBox s_cbUFilter;
        /// <summary>
        /// Read by Grid_CellEndEdit for the Vol column's last argument.
        /// </summary>
        private static CheckBox s_cbTinySize;
        /// <summary>
        /// Actions queued by InitAppearance and run once by Init, since before Init MainGrids
        /// yields no grid and the actions change nothing.
        /// </summary>
        private static readonly List<Action> s_appearance = new List<Action>();

        /// <summary>
        /// Only the call and put grids; appearance, keys, filter and sorting never touch Summary,
        /// Records or messages.
        /// </summary>
        private static IEnumerable<CustomDG> MainGrids()
        {
            if (DGCall != null) yield return DGCall;
            if (DGPut != null) yield return DGPut;
        }

        /// <summary>
        /// The same column indexes are applied to both grids. The action reads cb.Checked when it
        /// runs, so it serves both Init's first pass and every later toggle.
        /// </summary>
        private static void ShowColumns(CheckBox cb, params int[] cols)
        {
            Action apply = () => { foreach (var dg in MainGrids()) foreach (int c in cols) dg.Columns[c].Visible = cb.Checked; };
            s_appearance.Add(apply);
            cb.CheckedChanged += (s, e) => apply();
        }

        /// <summary>
        /// Call this before Init so that Init applies the boxes' starting states; if it runs later,
        /// those states show only when a box changes.
        /// </summary>
        public static void InitAppearance(CheckBox cbDisplayIssuers, CheckBox cbDisplayCurU, CheckBox cbDisplayAS, CheckBox cbDisplayDervSize,
            CheckBox cbDisplayPnL, CheckBox cbDisplayCost, CheckBox cbDisplayPts, CheckBox cbDisplayRowInfo, CheckBox cbAlternatingColor,
            CheckBox cbDisplayExtraInfo, ComboBox cbFontStyle, ComboBox cbUFilter)
        {
            ShowColumns(cbDisplayIssuers, DGPTS.IS);
            ShowColumns(cbDisplayCurU, DGPTS.UBid, DGPTS.UAsk);
            ShowColumns(cbDisplayAS, DGPTS.AP, DGPTS.AT, DGPTS.DTS);
            ShowColumns(cbDisplayDervSize, DGPTS.BidSize, DGPTS.AskSize);
            ShowColumns(cbDisplayPnL, DGPTS.PnL);
            ShowColumns(cbDisplayCost, DGPTS.Cost);
            ShowColumns(cbDisplayPts, DGPTS.Pts);
            ShowColumns(cbDisplayRowInfo, DGPTS.RowID, DGPTS.RowOrder);
            ShowColumns(cbDisplayExtraInfo, DGPTS.Triggered, DGPTS.Jump, DGPTS.DTM, DGPTS.OQty, DGPTS.IV, DGPTS.IVChg);

            Action alter = () => { foreach (var dg in MainGrids()) dg.AlternatingRowsDefaultCellStyle.BackColor = cbAlternatingColor.Checked ? Color.WhiteSmoke : Color.White; };
            s_appearance.Add(alter);
            cbAlternatingColor.CheckedChanged += (s, e) => alter();

            // One Font is built from UIFactory's family at the selected size, so the items must
            // parse as numbers. Row height is the font height plus 6 pixels, set both on the
            // template for new rows and on every existing row.
            cbFontStyle.SelectedIndexChanged += (s, e) =>
            {
                if (cbFontStyle.SelectedItem == null) return;
                Font font = new Font(UIFactory.FontStyle.FontFamily, float.Parse(cbFontStyle.SelectedItem.ToString()));
                foreach (var dg in MainGrids())
                {
                    foreach (DataGridViewColumn c in dg.Columns) c.DefaultCellStyle.Font = font;
                    dg.RowTemplate.Height = font.Height + 6;
                    foreach (DataGridViewRow r in dg.Rows) r.Height = font.Height + 6;
                }
            };
            // The filter is reapplied on every selection change; ApplyUFilter reads the combo box
            // stored by Init.
            cbUFilter.SelectedIndexChanged += (s, e) => ApplyUFilter();
        }

        public static void Init(Panel pCall, Panel pPut, Panel pSummary, Panel pRecords, Panel pInfo, Form form, ComboBox cbUFilter, CheckBox cbTinySize)
        {
            // Kept for later calls: the form for marshalling, the filter box for ApplyUFilter, the
            // Tiny Size box for edits.
            s_form = form;
            s_cbUFilter = cbUFilter;
            s_cbTinySize = cbTinySize;

            DGCall = UIFactory.ReturnMainControl("DGCall");
            DGPut = UIFactory.ReturnMainControl("DGPut");
            DGSummary = UIFactory.ReturnSummary("DGSummary");
            DGRecords = UIFactory.ReturnRecords("DGRecords");
            DGMsgBox = UIFactory.ReturnMsgBox("DGMsgBox");
            pCall.Controls.Add(DGCall);
            pPut.Controls.Add(DGPut);
            pSummary.Controls.Add(DGSummary);
            pRecords.Controls.Add(DGRecords);
            pInfo.Controls.Add(DGMsgBox);
            // Other threads write to these grids with Invoke, which needs their handles, also for
            // the grids on tabs that have not been shown yet.
            foreach (var dg in new[] { DGCall, DGPut, DGSummary, DGRecords, DGMsgBox }) { IntPtr h = dg.Handle; }
            // MsgBoxWriter gets the message grid only after it exists and has a handle; AddRow's
            // warnings go through it.
            MsgBoxWriter.Init(DGMsgBox);

            // Events are hooked on the call and put grids only.
            foreach (var dg in MainGrids())
            {
                dg.CellClick += Grid_CellClick;
                dg.CellEndEdit += Grid_CellEndEdit;
                dg.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
                dg.KeyDown += Grid_KeyDown;
            }
            // Replays every queued appearance action now that the grids exist.
            foreach (var apply in s_appearance) apply();
        }

        /// <summary>
        /// Header clicks arrive with row index -1 and are rejected here, as are indexes past the
        /// end. A row whose ID is no longer in ID2Rows also yields null.
        /// </summary>
        private static DGRow RowAt(DataGridView dg, int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= dg.Rows.Count) return null;
            DGRow row;
            return ID2Rows.TryGetValue(int.Parse(dg.Rows[rowIndex].Cells[DGPTS.RowID].Value.ToString()), out row) ? row : null;
        }

        /// <summary>
        /// Dispatches by column: TB and TS toggle the triggers, FB and FS pass the ByPass24
        /// setting, DTS goes to ClickDTS, and any other column does nothing.
        /// </summary>
        private static void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DGRow row = RowAt((DataGridView)sender, e.RowIndex);
            if (row == null) return;
            if (e.ColumnIndex == DGPTS.TB) row.ClickUTB();
            else if (e.ColumnIndex == DGPTS.TS) row.ClickUTS();
            else if (e.ColumnIndex == DGPTS.FB) row.ClickFB(MainForm.Profile.Setting.ByPass24);
            else if (e.ColumnIndex == DGPTS.FS) row.ClickFS(MainForm.Profile.Setting.ByPass24);
            else if (e.ColumnIndex == DGPTS.DTS) row.ClickDTS();
        }

        /// <summary>
        /// Each editable column hands Try2SetVal its own constants. AP uses the same 0, 9995, 3 as
        /// SetPrice, and Vol's last argument is 1 only while Tiny Size is checked. Other columns
        /// are ignored.
        /// </summary>
        private static void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            DGRow row = RowAt(dg, e.RowIndex);
            if (row == null) return;
            DataGridViewCell cell = dg.Rows[e.RowIndex].Cells[e.ColumnIndex];
            int c = e.ColumnIndex;
            if (c == DGPTS.Vol) row.Try2SetVal(cell, 0, row.RowID, c, 0, MainForm.Profile.Setting.MaxVol, s_cbTinySize.Checked ? 1 : 0);
            else if (c == DGPTS.BR || c == DGPTS.SR) row.Try2SetVal(cell, 0, row.RowID, c, 0, 99, 0);
            else if (c == DGPTS.BV || c == DGPTS.SV) row.Try2SetVal(cell, 0, row.RowID, c, 0, 99999, 1);
            else if (c == DGPTS.AP) row.Try2SetVal(cell, 0, row.RowID, c, 0, 9995, 3);
            else if (c == DGPTS.AT) row.Try2SetVal(cell, 0, row.RowID, c, 0, 99, 0);
        }

        /// <summary>
        /// A check box cell commits only when the edit ends. Committing as soon as it turns dirty
        /// makes ASL act on the click, and Value already holds the new state when it is read.
        /// </summary>
        private static void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            if (dg.CurrentCell == null || dg.CurrentCell.ColumnIndex != DGPTS.ASL || !dg.IsCurrentCellDirty) return;
            dg.CommitEdit(DataGridViewDataErrorContexts.Commit);
            DGRow row = RowAt(dg, dg.CurrentCell.RowIndex);
            if (row != null) row.ClickASL(Convert.ToBoolean(dg.CurrentCell.Value));
        }

        /// <summary>
        /// Shortcut keys set prices with no cell and with the same constants as an AP edit.
        /// </summary>
        private static void SetPrice(DGRow row, int col, double val)
        {
            row.Try2SetVal(null, val, row.RowID, col, 0, 9995, 3);
        }

        /// <summary>
        /// The Shortcut Key tab's keys act on the selected cell's row. Cap Bid / Cap Ask copy that
        /// price into the selected T.BU, T.SU (from U) or Max.B, Min.S (from D) cell; Cap All sets all
        /// four; Value + / - move the selected price one spread; TB / TS On and Off switch the
        /// lights; AP Cap, AP+ and AP- set the take-profit price. 'X' is a disabled key.
        /// </summary>
        private static void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            // Nothing happens until a profile is loaded.
            if (dg.CurrentCell == null || MainForm.Profile == null || e.KeyCode == Keys.X) return;
            DGRow row = RowAt(dg, dg.CurrentCell.RowIndex);
            if (row == null) return;
            CustomSetting s = MainForm.Profile.Setting;
            Keys k = e.KeyCode;
            int col = dg.CurrentCell.ColumnIndex;
            bool isU = col == DGPTS.TBU || col == DGPTS.TSU;
            bool isPrice = isU || col == DGPTS.MaxB || col == DGPTS.MinS;
            // Any other column falls through to MinS; cur is used only by branches that also
            // require isPrice.
            double cur = col == DGPTS.TBU ? row.TBU : col == DGPTS.TSU ? row.TSU : col == DGPTS.MaxB ? row.MaxB : row.MinS;

            // Keys are user-assigned, so if two actions share one key, only the first matching
            // branch runs.
            if (k == s.CapBid && isPrice) SetPrice(row, col, isU ? row.UBid : row.DBid);
            else if (k == s.CapAsk && isPrice) SetPrice(row, col, isU ? row.UAsk : row.DAsk);
            else if (k == s.SpotCap)
            {
                // For a call, T.BU takes the U ask and T.SU the U bid; for a put the two swap.
                // Max.B and Min.S take the D ask and bid either way.
                SetPrice(row, DGPTS.TBU, row.IsCall ? row.UAsk : row.UBid);
                SetPrice(row, DGPTS.TSU, row.IsCall ? row.UBid : row.UAsk);
                SetPrice(row, DGPTS.MaxB, row.DAsk);
                SetPrice(row, DGPTS.MinS, row.DBid);
            }
            else if ((k == s.ValAdd1 || k == s.ValAdd2) && isPrice) SetPrice(row, col, SpreadTable.ReturnNextUpPrice(isU ? row.U : row.D, cur));
            else if ((k == s.ValSub1 || k == s.ValSub2) && isPrice) SetPrice(row, col, SpreadTable.ReturnNextDownPrice(isU ? row.U : row.D, cur, 1));
            else if ((k == s.TBOn && !row.ReadyU2Buy) || (k == s.TBOff && row.ReadyU2Buy)) row.ClickUTB();
            else if ((k == s.TSOn && !row.ReadyU2Sell) || (k == s.TSOff && row.ReadyU2Sell)) row.ClickUTS();
            else if (k == s.APCap) row.Try2SetVal(null, row.DBid, row.RowID, DGPTS.AP, 0, 9995, 3);
            else if (k == s.APUp) row.Try2SetVal(null, SpreadTable.ReturnNextUpPrice(row.D, row.AP), row.RowID, DGPTS.AP, 0, 9995, 3);
            else if (k == s.APDn) row.Try2SetVal(null, SpreadTable.ReturnNextDownPrice(row.D, row.AP, 1), row.RowID, DGPTS.AP, 0, 9995, 3);
            else return;
            // Only a key that triggered an action is marked handled; other keys, such as arrows,
            // keep the grid's normal behaviour.
            e.Handled = true;
        }

        /// <summary>
        /// Records the key pressed after a click on a Shortcut Key tab button.
        /// </summary>
        public static void ProcessCMDKey(Button button, Keys keys)
        {
            if (MainForm.Profile == null || MainForm.Profile.Setting == null) return;
            CustomSetting s = MainForm.Profile.Setting;
            // Masking with KeyCode drops the modifiers, so Ctrl+F5 is stored as F5.
            Keys k = keys & Keys.KeyCode;
            switch (button.Name)
            {
                case "btnCapSpot": s.SpotCap = k; break;
                case "btnCapBid": s.CapBid = k; break;
                case "btnCapAsk": s.CapAsk = k; break;
                case "btnValAdd1": s.ValAdd1 = k; break;
                case "btnValSub1": s.ValSub1 = k; break;
                case "btnValAdd2": s.ValAdd2 = k; break;
                case "btnValSub2": s.ValSub2 = k; break;
                case "btnTBOn": s.TBOn = k; break;
                case "btnTBOff": s.TBOff = k; break;
                case "btnTSOn": s.TSOn = k; break;
                case "btnTSOff": s.TSOff = k; break;
                case "btnAPCap": s.APCap = k; break;
                case "btnAPAdd": s.APUp = k; break;
                case "btnAPSub": s.APDn = k; break;
                // An unknown button stores nothing and keeps its text.
                default: return;
            }
            // The button shows the stored key's name, e.g. "F5".
            button.Text = k.ToString();
        }

        private static void ApplyUFilter()
        {
            if (s_cbUFilter == null) return;
            string u = s_cbUFilter.SelectedItem == null ? "All" : s_cbUFilter.SelectedItem.ToString();
            // Both grids lose their current cell before any row is hidden, so no hidden row keeps
            // it.
            foreach (var dg in MainGrids()) dg.CurrentCell = null;
            // U codes are compared as text with the selected item; "All", or no selection, shows
            // every row.
            foreach (var row in ID2Rows.Values) row.Row.Visible = u.Equals("All") || row.U.ToString().Equals(u);
        }

        private static int NextRowID()
        {
            // Max + 1, not Count + 1, so live IDs never collide: with rows 1, 2 and 5 it gives 6.
            // Once the highest rows are removed, their IDs can come back.
            return ID2Rows.Count == 0 ? 1 : ID2Rows.Keys.Max() + 1;
        }

        public static void AddRow(int code, ComboBox cbUFilter)
        {
            // Unknown codes and Equity types get a warning and no row.
            if (!MainForm.S2Info.ContainsKey(code) || MainForm.S2Info[code].DType == DType.Equity)
            {
                MsgBoxWriter.Write("Symbol Not Found: " + code.ToString(), MsgBoxType.WARNING);
                return;
            }
            Info info = MainForm.S2Info[code];
            DataGridView dg = info.IsCall ? DGCall : DGPut;
            int index = -1;
            // GM mode places the row just after the last row with the same U. If U sits in rows 2
            // and 4, index becomes 5; with no match it stays -1 and the row goes at the end.
            // Cursor mode inserts at the current row, and any other mode appends.
            if (MainForm.Profile.Setting.AddRowMode == (int)AddRowType.GM)
            {
                for (int i = 0; i < dg.Rows.Count; i++)
                    if (dg.Rows[i].Cells[DGPTS.U].Value.ToString().Equals(info.UCode.ToString())) index = i + 1;
            }
            else if (MainForm.Profile.Setting.AddRowMode == (int)AddRowType.Cursor && dg.CurrentCell != null) index = dg.CurrentCell.RowIndex;

            CreateRow(info, NextRowID(), index, MainForm.Profile.Setting.DefaultSizeK, Mode.Add, MainForm.RatioVolBoth);
            // The U code joins the filter list once.
            if (!cbUFilter.Items.Contains(info.UCode)) cbUFilter.Items.Add(info.UCode);
        }

        /// <summary>
        /// Adds the row at index (-1 for the end) of the call or put grid, with every cell set, and
        /// subscribes its U and D.
        /// </summary>
        public static void CreateRow(Info info, int rowID, int index, int vol, Mode mode, int volBoth)
        {
            // Invoke is synchronous, so the row exists when a call from another thread returns.
            if (s_form.InvokeRequired)
            {
                s_form.Invoke((MethodInvoker)(() => CreateRow(info, rowID, index, vol, mode, volBoth)));
                return;
            }
            DataGridView dg = info.IsCall ? DGCall : DGPut;
            DGRow row = new DGRow(dg, info);
            row.RowID = rowID;
            row.RatioVolBoth = volBoth;
            // The row keeps the size times 1000 while the Vol cell shows the raw value: 5 becomes
            // 5000.
            row.Vol = vol * 1000;
            OrderProcessor op;
            // A D that already has a position starts with its size and cost.
            if (D2TradInfo.TryGetValue(info.DCode, out op))
            {
                row.Pts = op.PtsSize;
                row.Cost = Math.Round(op.Cost, 4);
            }
            // Years to maturity from now. IV is computed only for warrants, with rate 0 and target
            // Bid × CRatio, and shown as a percent, so 0.25 shows as 25.00. Expired dates give t ≤
            // 0, for which BSModel returns 0.
            double t = info.MDate.Subtract(DateTime.Now).TotalDays / 365.0;
            double iv = info.DType != DType.Warrant ? 0 : (info.IsCall ? BSModel.ReturnCallImpliedVol(info.UPrice, info.Strike, 0.0, t, info.Bid * info.CRatio)
                                                                        : BSModel.ReturnPutImpliedVol(info.UPrice, info.Strike, 0.0, t, info.Bid * info.CRatio)) * 100;

            object[] cells = new object[dg.Columns.Count];
            // Every cell starts as "0"; only the cells set below differ.
            for (int i = 0; i < cells.Length; i++) cells[i] = "0";
            cells[DGPTS.U] = info.UCode;
            cells[DGPTS.D] = info.DCode;
            cells[DGPTS.IS] = info.IS;
            cells[DGPTS.Vol] = vol;
            cells[DGPTS.TB] = "T.B";
            cells[DGPTS.TS] = "T.S";
            cells[DGPTS.AP] = row.AP.ToString("N3");
            cells[DGPTS.AT] = row.AT;
            cells[DGPTS.DTS] = "AS";
            cells[DGPTS.Cost] = row.Cost;
            cells[DGPTS.Pts] = DisPlayVal.ReturnVal(row.Pts);
            cells[DGPTS.ASL] = false;
            cells[DGPTS.DTM] = (int)info.MDate.Subtract(DateTime.Today).TotalDays;
            cells[DGPTS.IV] = iv.ToString("N2");
            cells[DGPTS.RowID] = rowID;

            // An index outside 0..Count appends, and Rows.Add returns the new row's index.
            if (index < 0 || index > dg.Rows.Count) index = dg.Rows.Add(cells);
            else dg.Rows.Insert(index, cells);
            row.Row = dg.Rows[index];
            // RowOrder keeps the places that rows were added at, for "No Sorting".
            for (int i = 0; i < dg.Rows.Count; i++) dg.Rows[i].Cells[DGPTS.RowOrder].Value = i;
            // The DGRow becomes reachable only once its grid row is bound.
            ID2Rows[rowID] = row;
            // Reapplied so that a new row whose U is filtered out starts hidden.
            ApplyUFilter();
            // Subscription happens only while a profile is loaded.
            if (MainForm.Profile != null) UI2ServerMsgSender.SubRow(MainForm.Profile.AcctIndex, rowID, info.UCode, info.DCode);
        }

        public static void RemoveRow(int rowID)
        {
            DGRow row;
            // TryRemove makes a repeat call for the same ID do nothing.
            if (!ID2Rows.TryRemove(rowID, out row)) return;
            // Armed triggers are deleted on the server, one call per side, before the grid row
            // goes.
            if (row.ReadyU2Buy) UI2ServerMsgSender.DelU2TRow(rowID, MainForm.Profile.AcctIndex, row.U, row.D, true);
            if (row.ReadyU2Sell) UI2ServerMsgSender.DelU2TRow(rowID, MainForm.Profile.AcctIndex, row.U, row.D, false);
            row.DG.Rows.Remove(row.Row);
        }

        public static int CurrentRows()
        {
            return ID2Rows.Count;
        }

        public static int ReturnTotalActiveRows()
        {
            // Counts rows with at least one trigger armed.
            return ID2Rows.Values.Count(r => r.ReadyU2Buy || r.ReadyU2Sell);
        }

        /// <summary>
        /// A quote of U updates the U cells of its rows, a quote of D the D cells and PnL; the
        /// Summary's floating PnL follows in RegularTask.
        /// </summary>
        public static void UpdateQuote(Quote quote, Info info)
        {
            // Every row is checked against every quote; a row can match both branches only if its
            // U and D are the same code.
            foreach (var row in ID2Rows.Values)
            {
                if (row.U == quote.Symbol)
                {
                    row.UpdateU(quote, info);
                    // The midpoint is used only when both sides have size: bid 10.0 and ask 10.2
                    // give 10.1.
                    if (quote.BidSize != 0 && quote.AskSize != 0) row.DInfo.UPrice = (quote.Bid + quote.Ask) / 2;
                }
                if (row.D == quote.Symbol)
                {
                    // A zero bid leaves the last positive bid in info.
                    if (Floating.LargeT(quote.Bid, 0)) info.Bid = quote.Bid;
                    row.UpdateD(quote, info);
                    row.UpdatePnL();
                    row.SeparationReset(true);
                }
            }
        }

        /// <summary>
        /// Feeds an execution report to its D's processor, then brings the rows of D, the Summary
        /// row of D and the Records up to date. A fill of a D with no row adds one.
        /// </summary>
        public static void UpdatePts(OrderBlock ob, Info info)
        {
            // pnlBefore lets the Records row show just this fill's change, op.PnL − pnlBefore.
            OrderProcessor op = D2OrderProcessor.GetOrAdd(ob.D, d => new OrderProcessor(d));
            double pnlBefore = op.PnL;
            bool isFill = op.Process(ob);
            if (isFill)
                MsgBoxWriter.Write("Filled: " + ob.D.ToString() + (ob.OSide == OrderSide.Long ? " B " : " S ") + ob.Shares.ToString() + " @ " + ob.Cost.ToString("N3"),
                    MsgBoxType.ORDER, ob.OSide == OrderSide.Long ? Color.PaleGreen : Color.Pink, ob.OrderTime.ToString("HH:mm:ss"));

            // A fill that leaves a position on a D with no row adds one at the end in LoadPts
            // mode.
            if (isFill && op.PtsSize != 0 && !ID2Rows.Values.Any(r => r.D == ob.D))
                CreateRow(info, NextRowID(), -1, MainForm.Profile.Setting.DefaultSizeK, Mode.LoadPts, MainForm.RatioVolBoth);

            // Invoke waits for the UI work. The rows are copied with ToList before the loop.
            s_form.Invoke((MethodInvoker)(() =>
            {
                foreach (var row in ID2Rows.Values.Where(r => r.D == ob.D).ToList())
                {
                    // Only the row that sent the order is ended, and only on a done report, fill
                    // or not.
                    if (row.RowID == ob.RowID && ob.IsDone) OrderDone(row, ob, op);
                    if (!isFill) continue;
                    row.UpdatePtsSize(op.PtsSize);
                    row.UpdateCost(op.Cost);
                    row.UpdatePnL();
                    // A flat position resets the sell side; otherwise a buy fill moves AP when
                    // ResetAP is on.
                    if (op.PtsSize == 0) row.SellReset();
                    else if (ob.OSide == OrderSide.Long && MainForm.Profile.Setting.ResetAP) row.AdjustAPWithAT();
                }
                // Inserted at row 0, so the newest fill is on top.
                if (isFill)
                    DGRecords.Rows.Insert(0, new object[] { ob.OrderTime.ToString("HH:mm:ss"), ob.D, ob.Cost.ToString("N3"),
                        ob.OSide == OrderSide.Long ? "B" : "S", ob.Shares, Math.Round(op.PnL - pnlBefore), ob.OrderID });
            }));
            // Runs after the UI work; UpdateSummary marshals itself.
            UpdateSummary(ob.D);
        }

        /// <summary>
        /// Ends the order in flight on its row. An order that no click sent came from the row's
        /// trigger, which the server spends: its light goes off.
        /// </summary>
        private static void OrderDone(DGRow row, OrderBlock ob, OrderProcessor op)
        {
            // A buy ends the FB click order if one is flagged; otherwise it is the armed buy
            // trigger.
            if (ob.OSide == OrderSide.Long)
            {
                if (row.IsFBuying) row.IsFBuying = false;
                else if (row.ReadyU2Buy)
                {
                    row.ReadyU2Buy = false;
                    TriggerSpent(row, DGPTS.TB);
                }
            }
            else if (row.IsAPOrdering)
            {
                // The sell checks run in order: AP order first, then FS, then the sell trigger.
                // The trigger is re-armed only while a position remains.
                row.IsAPOrdering = false;
                if (row.RestoreUTS && op.PtsSize != 0) row.ClickUTS();
                row.RestoreUTS = false;
            }
            else if (row.IsFSelling) row.IsFSelling = false;
            else if (row.ReadyU2Sell)
            {
                row.ReadyU2Sell = false;
                TriggerSpent(row, DGPTS.TS);
            }
        }

        /// <summary>
        /// The light of the fired trigger goes off and the row's Trigger count goes up.
        /// </summary>
        private static void TriggerSpent(DGRow row, int lightCol)
        {
            // White is the light's off colour.
            row.Row.Cells[lightCol].Style.BackColor = Color.White;
            // The Triggered cell holds the count as text, so it is parsed and incremented.
            row.Row.Cells[DGPTS.Triggered].Value = int.Parse(row.Row.Cells[DGPTS.Triggered].Value.ToString()) + 1;
        }

        private static double FloatingPnL(OrderProcessor op)
        {
            Quote q;
            // Gives 0 for no position or no quote. Bid 0.250, cost 0.230 and size 10000 give 200.
            if (op.PtsSize == 0 || !MainForm.D2Quote.TryGetValue(op.D, out q)) return 0;
            return (q.Bid - op.Cost) * op.PtsSize;
        }

        private static void UpdateSummary(int d)
        {
            OrderProcessor op;
            if (DGSummary == null || !D2OrderProcessor.TryGetValue(d, out op)) return;
            if (DGSummary.InvokeRequired)
            {
                // BeginInvoke does not wait, unlike UpdatePts' Invoke.
                DGSummary.BeginInvoke((MethodInvoker)(() => UpdateSummary(d)));
                return;
            }
            // The Summary row is found by D text; when none matches, one is added. U is 0 for a D
            // missing from S2Info.
            DataGridViewRow r = DGSummary.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => x.Cells[DGSummaryPTS.D].Value.ToString().Equals(d.ToString()));
            if (r == null) r = DGSummary.Rows[DGSummary.Rows.Add()];
            r.Cells[DGSummaryPTS.U].Value = MainForm.S2Info.ContainsKey(d) ? MainForm.S2Info[d].UCode : 0;
            r.Cells[DGSummaryPTS.D].Value = d;
            r.Cells[DGSummaryPTS.PTS].Value = op.PtsSize;
            r.Cells[DGSummaryPTS.Cost].Value = Math.Round(op.Cost, 4);
            r.Cells[DGSummaryPTS.FPnL].Value = Math.Round(FloatingPnL(op));
            r.Cells[DGSummaryPTS.PnL].Value = Math.Round(op.PnL);
            r.Cells[DGSummaryPTS.Turnover].Value = Math.Round(op.Turnover);
        }

        public static void Sort(int mode)
        {
            foreach (var dg in MainGrids())
            {
                // Any other mode leaves the order unchanged.
                if (mode == 0) dg.Sort(new CustomOrderComparer());
                else if (mode == 1) dg.Sort(new PtsComparer());
                else if (mode == 2) dg.Sort(new U_IS_DComparer());
            }
        }

        /// <summary>
        /// Highlight B/S Col: the buy columns green and the sell columns pink, else white.
        /// </summary>
        public static void PaintBuySellColColor()
        {
            if (MainForm.Profile == null || MainForm.Profile.Setting == null) return;
            // A ColColor of 1 turns the colours on; any other value paints white.
            bool on = MainForm.Profile.Setting.ColColor == 1;
            foreach (var dg in MainGrids())
            {
                foreach (int c in new[] { DGPTS.BR, DGPTS.BV, DGPTS.TBU, DGPTS.MaxB, DGPTS.TB, DGPTS.FB })
                    dg.Columns[c].DefaultCellStyle.BackColor = on ? Color.Honeydew : Color.White;
                foreach (int c in new[] { DGPTS.SR, DGPTS.SV, DGPTS.TSU, DGPTS.MinS, DGPTS.TS, DGPTS.FS })
                    dg.Columns[c].DefaultCellStyle.BackColor = on ? Color.MistyRose : Color.White;
            }
        }

        /// <summary>
        /// Runs every half second: the Summary's floating PnL follows the quotes, and the main grids
        /// repaint the cells whose colours changed without their values.
        /// </summary>
        public static void RegularTask()
        {
            // Each call queues its own update on the UI thread.
            foreach (int d in D2OrderProcessor.Keys) UpdateSummary(d);
            // Queued invalidation repaints the whole grid on the UI thread.
            foreach (var dg in MainGrids()) dg.BeginInvoke((MethodInvoker)dg.Invalidate);
        }

        public static double GetTotalUnrealPnL()
        {
            // The totals sum over every D's processor. Floating PnL uses each D's latest quote.
            return D2OrderProcessor.Values.Sum(op => FloatingPnL(op));
        }

        public static double GetTotalPnL()
        {
            return D2OrderProcessor.Values.Sum(op => op.PnL);
        }

        public static double GetTurnover()
        {
            return D2OrderProcessor.Values.Sum(op => op.Turnover);
        }

        public static long GetTotalPts()
        {
            // Sizes are summed as long.
            return D2OrderProcessor.Values.Sum(op => (long)op.PtsSize);
        }
    }
}
