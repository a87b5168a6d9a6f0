/*
 * Drives one logged-in session of the client through a trader's work, where Order fixes the
 * sequence and each test depends on the state earlier ones left: the logged-in profile, the rows
 * added and the positions bought. Start deletes saved templates, writes a single-row template and
 * then starts the shared client. Tests act by invoking the form's and DGUpdater's private handlers
 * for keys, clicks and cell edits, then pump until row fields, grid cells, the message grid or the
 * stub's output show the outcome. Small helpers find rows by D code, read cell text and wait for a
 * new round of quotes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using OtpNet;
using static RenviLin.N.Tests.Client;

namespace RenviLin.N.Tests
{
    /// <summary>
    /// The trader's jobs, in the order a trader does them, through MainForm, DGUpdater and the
    /// trigger server stand-in.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class ClientJobs
    {
        private static MainForm F { get { return Client.Form; } }
        /// <summary>
        /// Reads a private field of the form by name, such as one of its controls.
        /// </summary>
        private static T UI<T>(string name) { return Get<T>(F, name); }
        /// <summary>
        /// First throws InvalidOperationException when no row has that D, which is how a missing
        /// row fails a test.
        /// </summary>
        private static DGRow RowOf(int d) { return DGUpdater.ID2Rows.Values.First(r => r.D == d); }
        private static string Cell(DGRow row, int col) { return row.Row.Cells[col].Value.ToString(); }
        /// <summary>Waits for the stand-in's next round of quotes, so that the one after is a second away.</summary>
        private static void AfterTick()
        {
            // A new round replaces the Quote object for 13001, so a change of reference marks the
            // round; it waits up to 3 s, then 50 ms more lets the round's handlers run.
            Quote q = MainForm.D2Quote[13001];
            Pump(() => !ReferenceEquals(MainForm.D2Quote[13001], q), 3000);
            Pump(() => false, 50);
        }

        /// <summary>
        /// from skips lines already collected, so only output produced after a known point can
        /// match.
        /// </summary>
        private static bool StubSaid(Func<string, bool> line, int from = 0) { lock (StubOutput) return StubOutput.Skip(from).Any(l => l != null && line(l)); }

        private static void Key(DGRow row, int col, Keys k)
        {
            row.DG.CurrentCell = row.Row.Cells[col];
            // The handler receives only the grid and the key, so the row and column it acts on are
            // set through CurrentCell first.
            Call(typeof(DGUpdater), "Grid_KeyDown", row.DG, new KeyEventArgs(k));
            Pump(() => false, 100);
        }

        private static void Click(DGRow row, int col)
        {
            // Nothing is pumped here; each caller pumps for the result it expects.
            Call(typeof(DGUpdater), "Grid_CellClick", row.DG, new DataGridViewCellEventArgs(col, row.Row.Index));
        }

        private static void Login(string id, string pwd)
        {
            UI<TextBox>("tbLoginID").Text = id;
            UI<TextBox>("tbPWD").Text = pwd;
            Call(F, "btnLogin_Click", F, EventArgs.Empty);
        }

        [OneTimeSetUp]
        public void Start()
        {
            string config = Path.Combine(Dir, "Config");
            // Deleting every .cfg file leaves Start as the only template, which the first test
            // expects to be selected.
            foreach (var f in Directory.GetFiles(config, "*.cfg")) File.Delete(f);
            var template = new CustomSetting { Width = 1534, Height = 886 };
            template.StoredRows.Add("1#13001#20#50#40#1.5#2.5#2");
            UserProfile.SaveCustomSetting(template, Path.Combine(config, "Start.cfg"));
            Started();
        }

        [Test, Order(1)]
        public void StartShowsLoginPanelTemplatesAndAccounts()
        {
            Assert.That(UI<Panel>("PLogin").Visible, Is.True);
            Assert.That(UI<ComboBox>("cbTemplate").SelectedItem, Is.EqualTo("Start"));
            Assert.That(UserProfile.AcctID2Profile["TEST030"].TriggerPort, Is.EqualTo(19030));
            Assert.That(DGUpdater.DGCall.Columns.Count, Is.EqualTo(40));
            // Startup must not have logged any line containing "Exception" in any log file.
            Assert.That(Directory.GetFiles(Path.Combine(Dir, "log")).SelectMany(File.ReadAllLines).Where(l => l.Contains("Exception")), Is.Empty);
        }

        [Test, Order(2)]
        public void UnknownAccountIsRefused()
        {
            Login("NOBODY", "x");
            Assert.That(LastMessage(), Is.EqualTo("Invalid Account ID / Password"));
            Assert.That(MainForm.Profile, Is.Null);
        }

        [Test, Order(3)]
        public void LogonWithWrongThenRightPassword()
        {
            Login("TEST030", "wrong");
            // A wrong password leaves both "Wrong Password" somewhere in the grid and a newest
            // message that starts with "Failure in Login".
            Assert.That(Messages(), Does.Contain("Wrong Password"));
            Assert.That(LastMessage(), Does.StartWith("Failure in Login"));
            Assert.That(UI<Panel>("PLogin").Visible, Is.True);

            Login("TEST030", "Pass030");
            Assert.That(LastMessage(), Is.EqualTo("Success in Login"));
            Assert.That(UI<Panel>("PLogin").Visible, Is.False);
            Assert.That(MainForm.Profile.PP, Is.EqualTo(1000000));
            Assert.That(MainForm.Profile.MaxOrderSize, Is.EqualTo(200000));
            // The template's row came back with its values.
            DGRow row = DGUpdater.ID2Rows[1];
            Assert.That(row.D, Is.EqualTo(13001));
            // Volume is kept in units and shown in thousands: the stored 20 returns as 20000, as
            // the cell "100" matches Vol 100000 in the next test.
            Assert.That(row.Vol, Is.EqualTo(20000));
            Assert.That(row.BR, Is.EqualTo(50));
            Assert.That(row.SR, Is.EqualTo(40));
        }

        [Test, Order(4)]
        public void AddedRowLandsInItsGridWithEveryCellSet()
        {
            UI<TextBox>("tbSymbol").Text = "13002";
            Call(F, "btnAdd_Click", F, EventArgs.Empty);
            DGRow put = RowOf(13002);
            // 13002 goes to the put grid rather than the call grid, with no cell left null.
            Assert.That(put.DG, Is.SameAs(DGUpdater.DGPut));
            Assert.That(put.Row.Cells.Cast<DataGridViewCell>().All(c => c.Value != null), Is.True);
            Assert.That(Cell(put, DGPTS.U), Is.EqualTo("700"));
            Assert.That(Cell(put, DGPTS.Vol), Is.EqualTo("100"));
            Assert.That(put.Vol, Is.EqualTo(100000));

            UI<TextBox>("tbSymbol").Text = "99999";
            Call(F, "btnAdd_Click", F, EventArgs.Empty);
            Assert.That(LastMessage(), Is.EqualTo("Symbol Not Found: 99999"));
            UI<TextBox>("tbSymbol").Text = "700";
            Call(F, "btnAdd_Click", F, EventArgs.Empty);
            // Code 700 must add no row; only its absence is checked.
            Assert.That(DGUpdater.ID2Rows.Values.Any(r => r.D == 700), Is.False);
        }

        [Test, Order(5)]
        public void QuotesFillTheUAndDCells()
        {
            DGRow row = RowOf(13001);
            // Waits up to 10 s until the UBid, FS and IV cells have all left "0".
            Assert.That(Pump(() => Cell(row, DGPTS.UBid) != "0" && Cell(row, DGPTS.FS) != "0" && Cell(row, DGPTS.IV) != "0"), Is.True);
            Assert.That(row.UBid, Is.GreaterThan(370).And.LessThan(390));
            Assert.That(row.DAsk, Is.GreaterThan(row.DBid));
            // FB shows DAsk with three decimals, for example 0.3 as "0.300".
            Assert.That(Cell(row, DGPTS.FB), Is.EqualTo(row.DAsk.ToString("N3")));
            Assert.That(Cell(row, DGPTS.BidSize), Is.EqualTo("2.00M"));
        }

        [Test, Order(6)]
        public void ShortcutKeysSetPricesOnTheSelectedRow()
        {
            DGRow row = RowOf(13001);
            double bid = row.UBid;
            Key(row, DGPTS.TBU, Keys.I);
            Assert.That(row.TBU, Is.EqualTo(bid).Within(1e-9));
            Key(row, DGPTS.TBU, Keys.Add);
            Assert.That(row.TBU, Is.EqualTo(SpreadTable.ReturnNextUpPrice(700, bid)).Within(1e-9));
            double ask = row.DAsk;
            // O copies DAsk into MaxB; the cell is refreshed separately, so its text is awaited.
            Key(row, DGPTS.MaxB, Keys.O);
            Assert.That(row.MaxB, Is.EqualTo(ask).Within(1e-9));
            Assert.That(Pump(() => Cell(row, DGPTS.MaxB) == row.MaxB.ToString("N3")), Is.True);
        }

        [Test, Order(7)]
        public void ManualBuyFillsAtTheAsk()
        {
            DGRow row = RowOf(13001);
            Key(row, DGPTS.MaxB, Keys.O);
            // Raising MaxB three steps above the ask lets the buy fill even if the ask moves up a
            // little.
            for (int i = 0; i < 3; i++) Key(row, DGPTS.MaxB, Keys.Add);
            Click(row, DGPTS.FB);
            Assert.That(Pump(() => row.Pts == 20000 && Cell(row, DGPTS.Pts) == "20K"), Is.True);
            Assert.That(row.Cost, Is.LessThanOrEqualTo(row.MaxB));
            Assert.That(row.IsFBuying, Is.False);
            Assert.That(Cell(row, DGPTS.Cost), Is.EqualTo(row.Cost.ToString()));
            // PnL is (DBid − Cost) × 20000 rounded, for example bid 0.300 and cost 0.305 give
            // −100.
            Assert.That(Pump(() => Cell(row, DGPTS.PnL) == Math.Round((row.DBid - row.Cost) * 20000).ToString()), Is.True);

            DataGridViewRow summary = DGUpdater.DGSummary.Rows[0];
            Assert.That(summary.Cells[DGSummaryPTS.D].Value.ToString(), Is.EqualTo("13001"));
            Assert.That(summary.Cells[DGSummaryPTS.PTS].Value.ToString(), Is.EqualTo("20000"));
            // DGRecords keeps the newest fill in row 0, with its side in column 3.
            Assert.That(DGUpdater.DGRecords.Rows[0].Cells[3].Value.ToString(), Is.EqualTo("B"));
            Assert.That(LastMessage(), Does.StartWith("Filled: 13001 B 20000 @"));
        }

        [Test, Order(8)]
        public void BuyBelowTheAskIsCancelled()
        {
            DGRow row = RowOf(13001);
            Key(row, DGPTS.MaxB, Keys.I);
            // MaxB five steps below the bid cannot reach the ask, so the order ends cancelled and
            // the position stays at 20000.
            for (int i = 0; i < 5; i++) Key(row, DGPTS.MaxB, Keys.Subtract);
            Click(row, DGPTS.FB);
            Assert.That(Pump(() => LastMessage() == "Order Cancel: 13001"), Is.True);
            Assert.That(row.Pts, Is.EqualTo(20000));
        }

        [Test, Order(9)]
        public void ManualSellOfPartOfThePosition()
        {
            DGRow row = RowOf(13001);
            row.Row.Cells[DGPTS.Vol].Value = "10";
            // Setting Value does not raise the grid's events, so the end-edit handler is called by
            // hand; "10" becomes Vol 10000.
            Call(typeof(DGUpdater), "Grid_CellEndEdit", row.DG, new DataGridViewCellEventArgs(DGPTS.Vol, row.Row.Index));
            Assert.That(row.Vol, Is.EqualTo(10000));
            Key(row, DGPTS.MinS, Keys.I);
            // MinS three steps under the bid lets the sell of 10000 fill, halving the position
            // while the average cost stays the same.
            for (int i = 0; i < 3; i++) Key(row, DGPTS.MinS, Keys.Subtract);
            double cost = row.Cost;
            Click(row, DGPTS.FS);
            Assert.That(Pump(() => row.Pts == 10000), Is.True);
            Assert.That(row.Cost, Is.EqualTo(cost).Within(1e-9));
            var op = DGUpdater.D2OrderProcessor[13001];
            Assert.That(Pump(() => DGUpdater.DGRecords.Rows[0].Cells[3].Value.ToString() == "S"), Is.True);
            // The record's column 5 shows the order processor's PnL rounded to a whole number.
            Assert.That(DGUpdater.DGRecords.Rows[0].Cells[5].Value.ToString(), Is.EqualTo(Math.Round(op.PnL).ToString()));
            Assert.That(DGUpdater.GetTotalPts(), Is.EqualTo(10000));
        }

        [Test, Order(10)]
        public void TriggeredBuyFiresAndItsLightGoesOff()
        {
            DGRow row = RowOf(13001);
            // TBU is about to equal the current bid, so the trigger can fire on the next quote;
            // starting just after a round leaves time to check the armed state first.
            AfterTick();
            Key(row, DGPTS.TBU, Keys.I);
            Key(row, DGPTS.MaxB, Keys.O);
            for (int i = 0; i < 3; i++) Key(row, DGPTS.MaxB, Keys.Add);
            Click(row, DGPTS.TB);
            // LastMessage is the failure text, so a refusal shows its reason.
            Assert.That(row.ReadyU2Buy, Is.True, LastMessage());
            Assert.That(row.Row.Cells[DGPTS.TB].Style.BackColor, Is.EqualTo(System.Drawing.Color.PaleGreen));
            // Firing buys another 10000 at Vol 10000, bringing Pts to 20000 and switching the
            // trigger off.
            Assert.That(Pump(() => row.Pts == 20000 && !row.ReadyU2Buy), Is.True, "Pts " + row.Pts);
            Assert.That(Cell(row, DGPTS.Triggered), Is.EqualTo("1"));

            // Guarding refuses switching on past T.BU, never switching off.
            MainForm.Profile.Setting.BTriggerGuarding = true;
            try
            {
                // With TBU at 400, above the quoted prices, guarding allows switching on; UAsk is
                // then forced to 401, past TBU, after a tick so the next quote does not overwrite
                // it before the click.
                row.Try2SetVal(null, 400, row.RowID, DGPTS.TBU, 0, 9995, 3);
                Click(row, DGPTS.TB);
                Assert.That(row.ReadyU2Buy, Is.True, LastMessage());
                AfterTick();
                row.UAsk = 401;
                Click(row, DGPTS.TB);
                Assert.That(row.ReadyU2Buy, Is.False, LastMessage());
            }
            finally
            {
                // Restored in finally so later tests run unguarded even when an assertion fails.
                MainForm.Profile.Setting.BTriggerGuarding = false;
            }

            // The server's refusal of a row that is no longer there is still shown.
            UI2ServerMsgSender.AddU2TRow(999, MainForm.Profile.AcctIndex, true, 1, 13001, true, 400000, 310, 39980000, 0, 10000, 0, false);
            Assert.That(Pump(() => LastMessage() == "U Code Not In List"), Is.True);
        }

        [Test, Order(11)]
        public void TriggeredSellSwitchesOnAndOff()
        {
            DGRow row = RowOf(13001);
            Key(row, DGPTS.TSU, Keys.I);
            // TSU ten steps under the bid and MinS at the bid give the sell trigger both values; E
            // switches it on and R off.
            for (int i = 0; i < 10; i++) Key(row, DGPTS.TSU, Keys.Subtract);
            Key(row, DGPTS.MinS, Keys.I);
            Key(row, DGPTS.TSU, Keys.E);
            Assert.That(row.ReadyU2Sell, Is.True);
            Key(row, DGPTS.TSU, Keys.R);
            Assert.That(row.ReadyU2Sell, Is.False);
            Pump(() => false, 500);
            // Switching off must not produce a "Row Not Found" message within the following 500
            // ms.
            Assert.That(Messages().Any(m => m.Contains("Row Not Found")), Is.False);

            DGRow put = RowOf(13002);
            Click(put, DGPTS.TS);
            // The new put row still has TSU and MinS at 0, so it is refused.
            Assert.That(LastMessage(), Is.EqualTo("TSU or MinS Can't be 0"));

            // Sell guarding follows its own setting, and never stops switching off.
            MainForm.Profile.Setting.STriggerGuarding = true;
            try
            {
                row.Try2SetVal(null, 390, row.RowID, DGPTS.TSU, 0, 9995, 3);
                Key(row, DGPTS.TSU, Keys.E);
                // TSU at 390 is above the bid, so guarding refuses; at 360, below it, switching on
                // passes.
                Assert.That(LastMessage(), Is.EqualTo("UBid < TSU"));
                row.Try2SetVal(null, 360, row.RowID, DGPTS.TSU, 0, 9995, 3);
                Key(row, DGPTS.TSU, Keys.E);
                Assert.That(row.ReadyU2Sell, Is.True, LastMessage());
                AfterTick();
                // A bid of 359, now past TSU, still lets R switch the trigger off.
                row.UBid = 359;
                Key(row, DGPTS.TSU, Keys.R);
                Assert.That(row.ReadyU2Sell, Is.False, LastMessage());
            }
            finally
            {
                MainForm.Profile.Setting.STriggerGuarding = false;
            }

            // With both lights on, the sell row follows the position and the volume too.
            row.Try2SetVal(null, 400, row.RowID, DGPTS.TBU, 0, 9995, 3);
            Click(row, DGPTS.TB);
            Key(row, DGPTS.TSU, Keys.E);
            // Both triggers on lets the next steps check that the stub's sell row follows the
            // row's position and volume.
            Assert.That(row.ReadyU2Buy && row.ReadyU2Sell, Is.True, LastMessage());

            Key(row, DGPTS.MinS, Keys.I);
            for (int i = 0; i < 3; i++) Key(row, DGPTS.MinS, Keys.Subtract);
            Click(row, DGPTS.FS);
            // Selling half leaves 10000, and the stub must log the sell row's new position size.
            Assert.That(Pump(() => StubSaid(l => l.StartsWith("Modify row 1 kSell kPositionSize 10000"))), Is.True, "Pts " + row.Pts);

            foreach (string vol in new[] { "20", "10" })
            {
                row.Row.Cells[DGPTS.Vol].Value = vol;
                // Each edit runs through the end-edit handler; the stub must have logged the
                // quantity 20000 from the first edit.
                Call(typeof(DGUpdater), "Grid_CellEndEdit", row.DG, new DataGridViewCellEventArgs(DGPTS.Vol, row.Row.Index));
            }
            Assert.That(Pump(() => StubSaid(l => l.StartsWith("Modify row 1 kSell kQuantity 20000"))), Is.True);

            // Both triggers are switched off and 10000 is bought back, leaving 20000 for the next
            // test.
            Click(row, DGPTS.TB);
            Key(row, DGPTS.TSU, Keys.R);
            Key(row, DGPTS.MaxB, Keys.O);
            for (int i = 0; i < 3; i++) Key(row, DGPTS.MaxB, Keys.Add);
            Click(row, DGPTS.FB);
            Assert.That(Pump(() => row.Pts == 20000), Is.True, "Pts " + row.Pts);
        }

        [Test, Order(12)]
        public void TakeProfitSellsAtAP()
        {
            DGRow row = RowOf(13001);
            row.Row.Cells[DGPTS.AT].Value = "0";
            Call(typeof(DGUpdater), "Grid_CellEndEdit", row.DG, new DataGridViewCellEventArgs(DGPTS.AT, row.Row.Index));
            // AT at 0 makes AP equal to the cost.
            Assert.That(row.AP, Is.EqualTo(row.Cost).Within(1e-9));

            AfterTick();
            // C, applied just after a tick, copies the current DBid into AP.
            Key(row, DGPTS.TBU, Keys.C);
            Assert.That(row.AP, Is.EqualTo(row.DBid).Within(1e-9));
            Click(row, DGPTS.DTS);
            // DTS arms the take-profit sell, which sells 10000 at AP; the second click then leaves
            // it off.
            Assert.That(Pump(() => row.Pts == 10000 && !row.IsAPOrdering), Is.True);
            Click(row, DGPTS.DTS);
            Assert.That(row.ReadyD2Sell, Is.False);

            // A bid a hair below 0.300 as a double still sells at 0.300.
            row.Try2SetVal(null, 0.2, row.RowID, DGPTS.AP, 0, 9995, 3);
            AfterTick();
            int from = StubOutput.Count;
            row.DBid = 0.29999999999999993;
            Click(row, DGPTS.DTS);
            Assert.That(Pump(() => StubSaid(l => l.Contains(" kSell 13001 kNew "), from) && !row.IsAPOrdering), Is.True);
            // The price goes out in thousandths and must be rounded: 0.29999999999999993 × 1000 is
            // 299.99999999999993, which truncation would send as 299.
            Assert.That(StubSaid(l => l.Contains(" kSell 13001 kNew ") && l.EndsWith("@300"), from), Is.True);
            // Switches the take-profit sell off again.
            Click(row, DGPTS.DTS);
        }

        [Test, Order(13)]
        public void ChangePassword()
        {
            var dialog = new ChangePwd();
            Get<TextBox>(dialog, "tbNewPWD").Text = "abc";
            Get<TextBox>(dialog, "tbRetypeNewPWD").Text = "abc";
            Call(dialog, "btnConfirm_Click", dialog, EventArgs.Empty);
            // "abc" has 3 characters, under the minimum of 6, so it is refused; "NewPass1" passes.
            Assert.That(LastMessage(), Is.EqualTo("Password Length at Least 6 in Length"));

            Get<TextBox>(dialog, "tbNewPWD").Text = "NewPass1";
            Get<TextBox>(dialog, "tbRetypeNewPWD").Text = "NewPass1";
            Call(dialog, "btnConfirm_Click", dialog, EventArgs.Empty);
            Assert.That(LastMessage(), Is.EqualTo("Success in Password change"));
        }

        [Test, Order(14)]
        public void SaveTemplateStoresTheRows()
        {
            UI<TextBox>("tbTemplate").Text = "Saved";
            // Saving shows one message box, which ClosingDialogs closes and returns as caption and
            // text.
            var dialogs = ClosingDialogs(() => Call(F, "btnSave_Click", F, EventArgs.Empty));
            Assert.That(dialogs, Is.EqualTo(new[] { "Info: Saved.cfg Saved" }));
            var saved = UserProfile.LoadCustomSetting(Path.Combine(Dir, "Config", "Saved.cfg"));
            Assert.That(saved.StoredRows, Has.Count.EqualTo(DGUpdater.ID2Rows.Count));
            // The row's volume is stored as 10 because the previous test left the Vol cell at
            // "10".
            Assert.That(saved.StoredRows[0], Does.StartWith("1#13001#10#50#40#"));
            Assert.That(saved.DGCall2Index, Has.Length.EqualTo(40));
        }

        [Test, Order(15)]
        public void SortByUAndD()
        {
            foreach (string code in new[] { "55001", "13005", "13003" })
            {
                UI<TextBox>("tbSymbol").Text = code;
                Call(F, "btnAdd_Click", F, EventArgs.Empty);
            }
            UI<ComboBox>("cbSortMode").SelectedIndex = 2;
            var order = DGUpdater.DGCall.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[DGPTS.D].Value.ToString()).ToList();
            // Selecting sort mode 2 puts the grid in this order.
            Assert.That(order, Is.EqualTo(new[] { "13005", "13003", "13001", "55001" }));
            UI<ComboBox>("cbSortMode").SelectedIndex = 0;
            order = DGUpdater.DGCall.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[DGPTS.D].Value.ToString()).ToList();
            // Mode 0 gives back the order of adding: 13001, then the loop's three codes.
            Assert.That(order, Is.EqualTo(new[] { "13001", "55001", "13005", "13003" }));
        }

        [Test, Order(16)]
        public void ShortcutKeyIsRecordedOnItsButton()
        {
            Button b = UI<Button>("btnTBOn");
            // After the button is clicked, only the first key pressed is taken: Z becomes TBOn and
            // the button's text, and the later Y changes neither.
            Call(F, "btnTBOn_Click", b, EventArgs.Empty);
            var msg = new Message();
            Call(F, "ProcessCmdKey", msg, Keys.Z);
            Call(F, "ProcessCmdKey", msg, Keys.Y);
            Assert.That(MainForm.Profile.Setting.TBOn, Is.EqualTo(Keys.Z));
            Assert.That(b.Text, Is.EqualTo("Z"));

            DGRow row = RowOf(13003);
            Key(row, DGPTS.TBU, Keys.Z);
            // Z now arms the buy trigger on the row, which 13003 refuses because its TBU and Max
            // are still 0.
            Assert.That(LastMessage(), Is.EqualTo("TBU or Max Can't be 0"));
        }

        [Test, Order(17)]
        public void ColoursDisplayAndStockFilter()
        {
            UI<CheckBox>("cbHighBSCol").Checked = true;
            // Turning the highlight off must restore the plain white background.
            Assert.That(DGUpdater.DGCall.Columns[DGPTS.TBU].DefaultCellStyle.BackColor, Is.EqualTo(System.Drawing.Color.Honeydew));
            UI<CheckBox>("cbHighBSCol").Checked = false;
            Assert.That(DGUpdater.DGCall.Columns[DGPTS.TBU].DefaultCellStyle.BackColor, Is.EqualTo(System.Drawing.Color.White));

            UI<CheckBox>("cbDisplayCost").Checked = false;
            Assert.That(DGUpdater.DGPut.Columns[DGPTS.Cost].Visible, Is.False);
            UI<CheckBox>("cbDisplayCost").Checked = true;

            UI<ComboBox>("cbBuySound").SelectedIndex = 4;
            Assert.That(MainForm.Profile.Setting.BuySound, Is.EqualTo(4));
            Assert.DoesNotThrow(() => Call(F, "btnBuySound_Click", F, EventArgs.Empty));

            var filter = UI<ComboBox>("cbUFilter");
            filter.SelectedItem = 700;
            // With 700 selected, 13003 is hidden and 13001 stays visible; index 0 shows every row
            // again.
            Assert.That(RowOf(13003).Row.Visible, Is.False);
            Assert.That(RowOf(13001).Row.Visible, Is.True);
            filter.SelectedIndex = 0;
            Assert.That(RowOf(13003).Row.Visible, Is.True);
        }

        /// <summary>
        /// Depth-first search returning the first control of type T, or null when none is found.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) return (T)c;
                T found = Find<T>(c);
                if (found != null) return found;
            }
            return null;
        }

        [Test, Order(18)]
        public void ExportTradesWritesEveryFill()
        {
            // A fill at 1,000 or more, of a D with no row.
            var big = new OrderProcessor(99998);
            // The fill's price 1234500 is exported as 1234.500, in thousandths like the sell price
            // above.
            big.Process(OrderBlock.Parsing(new ClientOrderResponse { status_ = OrdStatus.kFilled, exec_type_ = ExecType.kTrade, side_ = Side.kBuy, symbol_ = 99998, execution_price_ = 1234500, execution_quantity_ = 1000, login_id_ = "TEST030", time_string_ = "20261214-10:01:02.345" }));
            // Registered so the export includes a D with no row; it is removed again in finally.
            DGUpdater.D2OrderProcessor[99998] = big;
            // The expected line count is every order block held by every processor, taken before
            // the export runs.
            int fills = DGUpdater.D2OrderProcessor.Values.Sum(op => op.ReturnS2OrderBlocks().Values.Sum(l => l.Count));
            List<string> dialogs;
            try
            {
                // In the folder dialog: the first folder under the root, then OK.
                dialogs = ClosingDialogs(() => Call(F, "btnExportTrades_Click", F, EventArgs.Empty), f =>
                {
                    // Only the folder dialog has a TreeView; any other modal window returns false
                    // and is closed.
                    TreeView tree = Find<TreeView>(f);
                    if (tree == null) return false;
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    // Returning true after pressing OK keeps ClosingDialogs from closing this
                    // dialog itself.
                    Find<Button>(f).Parent.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    return true;
                });
            }
            finally
            {
                DGUpdater.D2OrderProcessor.TryRemove(99998, out big);
            }
            string done = dialogs.Single(d => d.Contains("Trades exported successfully to "));
            // The exported file's path follows " to " in the message box text.
            string path = done.Substring(done.IndexOf(" to ") + 4);
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            Assert.That(lines[0], Is.EqualTo("Time,Symbol,Side,Price,Quantity"));
            // One line per fill after the header line.
            Assert.That(lines.Length - 1, Is.EqualTo(fills));
            Assert.That(lines, Has.Member("2026-12-14 10:01:02,99998,Buy,1234.500,1000"));
            // Every other line is a 13001 fill with a price of 0 and three decimals and a quantity
            // in whole 10000s.
            Assert.That(lines.Skip(1).Where(l => !l.Contains(",99998,")), Has.All.Match(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d,13001,(Buy|Sell),0\.\d{3},\d+0000$"));
        }

        [Test, Order(19)]
        public void AuthenticatorCodeIsChecked()
        {
            UserProfile own = MainForm.Profile;
            // The form reads its key from MainForm.Profile, so the TEST032 profile is put in place
            // and restored in finally.
            MainForm.Profile = UserProfile.AcctID2Profile["TEST032"];
            try
            {
                var form = new GAuthForm();
                form.Show();
                form.tbToken.Text = "000000";
                var dialogs = ClosingDialogs(() => Call(form, "btnConfirmToken_Click", form, EventArgs.Empty));
                Assert.That(dialogs, Is.EqualTo(new[] { "Info: Invalid Token" }));
                Assert.That(GAuthForm.IsPass, Is.False);

                // A TOTP code computed from the profile's Base32 key passes, and the form then
                // closes itself.
                form.tbToken.Text = new Totp(Base32Encoding.ToBytes(MainForm.Profile.GAuthKey)).ComputeTotp();
                Call(form, "btnConfirmToken_Click", form, EventArgs.Empty);
                Assert.That(GAuthForm.IsPass, Is.True);
                Assert.That(form.IsDisposed, Is.True);
            }
            finally
            {
                MainForm.Profile = own;
            }
        }

        [Test, Order(20)]
        public void EmailedTokenOnlyPassesWhenItWasSent()
        {
            var form = new TFAForm();
            form.Show();
            form.tbToken.Text = "0000";
            // No emailed token has been sent, so this code is refused.
            var dialogs = ClosingDialogs(() => Call(form, "btnConfirmToken_Click", form, EventArgs.Empty));
            Assert.That(dialogs, Is.EqualTo(new[] { "Info: Invalid Token" }));
            Assert.That(TFAForm.IsPass, Is.False);
            form.Close();
        }
    }
}
