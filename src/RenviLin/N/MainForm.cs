/*
 * Runs the main trading window: after login it opens one TCP connection, reads framed server
 * messages on a background thread into a blocking queue, and a second thread takes them off in
 * order and dispatches them by message type to update quotes, account limits, grid rows and order
 * results. UI handlers edit the shared static Profile.Setting and manage rows through DGUpdater,
 * and templates saved as Config\<name>.cfg carry column order, window layout, display flags, rows
 * and shortcut keys. The order matters: profiles are downloaded on load, then btnLogin_Click
 * checks credentials locally, runs any two-factor form, loads the symbol metadata, connects once,
 * starts the reader threads and sends the logon. Only after that does it load a template, request
 * history and start a 500 ms refresh loop. Most setting handlers dereference Profile.Setting, so
 * they expect a login to have happened first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets; 
using System.IO;
using Microsoft.Win32;

namespace RenviLin.N
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Static handle to the lbPP label, assigned in MainForm_Load so it can be reached without
        /// a MainForm instance.
        /// </summary>
        public static Label LBPP = null;
        /// <summary>
        /// Maps a symbol code to its Info and is filled at login from two CSV files. Tick data,
        /// order responses and stored template rows for symbols missing from it are ignored.
        /// </summary>
        public static Dictionary<int, Info> S2Info = new Dictionary<int, Info>();
        /// <summary>
        /// The logged-in account's profile, taken from UserProfile.AcctID2Profile in
        /// btnLogin_Click. It is null until then.
        /// </summary>
        public static UserProfile Profile = null;
        public static bool LoadingCompleted = false;
        /// <summary>
        /// Becomes true once the connection and both reader threads exist, so later login clicks
        /// reuse them instead of connecting again.
        /// </summary>
        private static bool IsReady = false;
        /// <summary>
        /// Last selected tab index. It is only updated once Profile and its Setting are set.
        /// </summary>
        public static int TIndex = 0;

        /// <summary>
        /// Latest quote per symbol, overwritten on every tick by the parsing thread. Only symbols
        /// present in S2Info are ever stored.
        /// </summary>
        public static Dictionary<int, Quote> D2Quote = new Dictionary<int, Quote>();
        /// <summary>
        /// The single server connection. It is created on the first successful connect in
        /// btnLogin_Click, shared with RecvData and UI2ServerMsgSender, and closed in
        /// MainForm_FormClosing.
        /// </summary>
        static TCPConn m_sConn = null;
        /// <summary>
        /// Carries raw frames from the RecvData thread to the ServerRespRecv thread in arrival
        /// order. Because Take blocks while the queue is empty, the parser waits here between
        /// messages, and reading from the socket never waits on UI work.
        /// </summary>
        static System.Collections.Concurrent.BlockingCollection<Response> m_queue = new BlockingCollection<Response>();

        /// <summary>
        /// Reader thread body: frames are a 4-byte ClientMessageHeader followed by message_length_
        /// - 4 body bytes, so the length counts the header itself.
        /// </summary>
        private void RecvData(object o)
        {
            TCPConn conn = (TCPConn)o;

            while (true)
            {
                Response resp = new Response();

                // Each pass first requests exactly the 4 header bytes from the connection.
                resp.Header = Converter.ByteArrayToObject<ClientMessageHeader>(conn.GettingByteStream(4));

                // A length under 4 cannot describe a body. The loop closes the connection and
                // returns, which ends this thread, and no further frames reach the queue.
                if (resp.Header.message_length_ < 4)
                {
                    conn.Close(true);
                    return;
                }

                // For example, a header with message_length_ 20 leads to reading a 16-byte body.
                resp.Body = conn.GettingByteStream(resp.Header.message_length_ - 4);
                
                // Only queues the frame; all decoding and UI work happens on the ServerRespRecv
                // thread.
                m_queue.Add(resp);
            }

        }
        /// <summary>
        /// Parser thread body: it decodes each queued body by message type. Because it is not the
        /// UI thread, label and combo updates go through Invoke. Failed statuses are shown through
        /// MsgBoxWriter using ErrorMsgConverter text.
        /// </summary>
        private void ServerRespRecv()
        {
            while (true)
            {
                // Blocks until RecvData queues the next frame.
                var resp = m_queue.Take();

                // Heartbeats are consumed with no action.
                if (resp.Header.message_type_ == ClientMessageType.kHeartBeat)
                {

                }
                else if (resp.Header.message_type_ == ClientMessageType.kTickData)
                {
                    // Copies the tick body into a Quote, casting symbol and sizes to int.
                    ClientTickData tickdata = Converter.ByteArrayToObject<ClientTickData>(resp.Body);
                    Quote quote = new Quote();

                    quote.Symbol = (int)tickdata.symbol_;
                    quote.Bid = tickdata.bid_price_;
                    quote.Ask = tickdata.ask_price_;
                    quote.BidSize = (int)tickdata.bid_size_;
                    quote.AskSize = (int)tickdata.ask_size_;
                    quote.LotSize = (int)tickdata.lot_size_;

                    // Ticks for symbols that were not loaded into S2Info are dropped here, before
                    // anything is stored.
                    if (S2Info.ContainsKey(quote.Symbol))
                    {
                        var info = S2Info[quote.Symbol];

                        D2Quote[quote.Symbol] = quote;

                        // Passes the fresh quote together with the symbol's Info to DGUpdater so
                        // the grid rows can refresh.
                        DGUpdater.UpdateQuote(quote, info);

                    }
                } else if (resp.Header.message_type_ == ClientMessageType.kLogon)
                {
                    // Logon reply: on success it stores the account limits and refreshes the
                    // header labels; otherwise it shows the status text.
                    var logonresp = Converter.ByteArrayToObject<ClientLogonResponse>(resp.Body);

                    if (logonresp.status_ == ClientMessageStatus.kSuccess)
                    {

                        // Server amounts are divided by 1000 before they are stored and shown. For
                        // example, credit_amount_ 5,000,000 becomes PP 5,000 and shows as "PP:
                        // 5,000".
                        Profile.DailyLossLimit = logonresp.daily_loss_limit_ / 1000;
                        Profile.PP = logonresp.credit_amount_ / 1000;
                        // The cast to int is applied to max_order_amount_ before the division by
                        // 1000.
                        Profile.MaxOrderSize = (int)logonresp.max_order_amount_ / 1000;
                        // Raises the success flag that UI2ServerMsgSender reads. It is set before
                        // the labels are refreshed.
                        UI2ServerMsgSender.LoginSuccessResp = true;

                        // Invoke blocks the parser until the UI thread has rewritten the four
                        // labels. Max Trigger On is not part of this reply and shows the value
                        // already held in Profile.
                        this.Invoke((MethodInvoker)(() =>
                        {
                            lbPP.Text = "PP: " + Profile.PP.ToString("N0");
                            lbDailyLossLimit.Text = "Daily Loss Limit: " + Profile.DailyLossLimit.ToString("N0");
                            lbMaxOrderAmount.Text = "Max Order Amount: " + Profile.MaxOrderSize.ToString("N0");
                            lbMaxTriggerOn.Text = "Max Trigger On: " + Profile.MaxTriggerOn.ToString("N0");
                        }));
                    }
                    else
                    {
                        
                        // A failed logon only shows the mapped status text; Profile limits stay
                        // unchanged.
                        MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(logonresp.status_), MsgBoxType.ERROR);
                    }

                } else if (resp.Header.message_type_ == ClientMessageType.kLogout)
                {
                    // Logout replies only raise the flag; no status is checked.
                    UI2ServerMsgSender.LogoutSuccessResp = true;
                } else if (resp.Header.message_type_ == ClientMessageType.kChangePassword)
                {
                    var changepw = Converter.ByteArrayToObject<ClientChangePasswordResponse>(resp.Body);

                    if (changepw.status_ == ClientMessageStatus.kSuccess)
                    {
                        // A successful password change only raises the flag; no label changes.
                        UI2ServerMsgSender.ChangePWDSuccessResp = true;

                    }
                    else
                    {
                        MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(changepw.status_), MsgBoxType.ERROR);
                    }
                }else if (resp.Header.message_type_ == ClientMessageType.kChangeCredit)
                {
                    var changecredit = Converter.ByteArrayToObject<ClientChangeCreditResponse>(resp.Body);

                    if (changecredit.status_ == ClientMessageStatus.kSuccess)
                    {
                        // The new credit is scaled by 1000 as at logon, and only the PP label is
                        // refreshed.
                        Profile.PP = (int)changecredit.new_credit_ / 1000;

                        lbPP.Invoke((MethodInvoker)(() =>
                        {
                            lbPP.Text = "PP: " + Profile.PP.ToString("N0");
                        }));

                    }
                    else
                    {
                        MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(changecredit.status_), MsgBoxType.ERROR);
                    }
                }
                else if (resp.Header.message_type_ == ClientMessageType.kChangeMaxOrderAmount)
                {
                    var changemaxorder = Converter.ByteArrayToObject<ClientChangeMaxOrderAmountResponse>(resp.Body);

                    if (changemaxorder.status_ == ClientMessageStatus.kSuccess)
                    {
                        // Same scaling rule; only the max order label is refreshed.
                        Profile.MaxOrderSize = (int)changemaxorder.new_max_order_amount_ / 1000;

                        lbMaxOrderAmount.Invoke((MethodInvoker)(() =>
                        {
                            lbMaxOrderAmount.Text = "Max Order Amount: " + Profile.MaxOrderSize.ToString("N0");
                        }));
                    }
                    else
                    {
                        MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(changemaxorder.status_), MsgBoxType.ERROR);
                    }
                }
                else if (resp.Header.message_type_ == ClientMessageType.kChangeDailyLossLimit)
                {
                    var changedailyloss = Converter.ByteArrayToObject<ClientChangeDailyLossLimitResponse>(resp.Body);

                    if (changedailyloss.status_ == ClientMessageStatus.kSuccess)
                    {
                        // Same scaling rule; only the daily loss label is refreshed.
                        Profile.DailyLossLimit = (int)changedailyloss.new_daily_loss_limit_ / 1000;
                        lbDailyLossLimit.Invoke((MethodInvoker)(() =>
                        {
                            lbDailyLossLimit.Text = "Daily Loss Limit: " + Profile.DailyLossLimit.ToString("N0");
                        }));
                    }
                    else
                    {
                        MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(changedailyloss.status_), MsgBoxType.ERROR);
                    }
                }
                else if (resp.Header.message_type_ == ClientMessageType.kShutdownBss)
                {

                    var shutdownbss = Converter.ByteArrayToObject<ClientShutdownBssResponse>(resp.Body);
                }
                else if (resp.Header.message_type_ == ClientMessageType.kAddRow)
                {
                    // For row replies, a status of 0 means success and any other value is an
                    // error.
                    var addrowresp = Converter.ByteArrayToObject<ClientAddRowResponse>(resp.Body);

                    if (addrowresp.status_ != 0)
                    {
                        // When adding a row fails and the row exists, whichever of ReadyU2Buy or
                        // ReadyU2Sell is set gets its ClickUTB or ClickUTS call. These are the
                        // same calls the Close Buy and Close Sell buttons make for lit rows.
                        if (DGUpdater.ID2Rows.ContainsKey((int)addrowresp.row_id_))
                        {
                            if (DGUpdater.ID2Rows[(int)addrowresp.row_id_].ReadyU2Buy)
                                DGUpdater.ID2Rows[(int)addrowresp.row_id_].ClickUTB();
                            if (DGUpdater.ID2Rows[(int)addrowresp.row_id_].ReadyU2Sell)
                                DGUpdater.ID2Rows[(int)addrowresp.row_id_].ClickUTS();
                        }

                        // The error text is shown whether or not the row was found.
                        MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(addrowresp.status_), MsgBoxType.ERROR);
                    }

                }
                else if (resp.Header.message_type_ == ClientMessageType.kDeleteRow)
                {
                    var delrowresp = Converter.ByteArrayToObject<ClientDeleteRowResponse>(resp.Body);

                    if (delrowresp.status_ != 0)
                    {
                        // Delete failures are only reported; the row is not touched.
                        MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(delrowresp.status_), MsgBoxType.ERROR);
                    }
                }
                else if (resp.Header.message_type_ == ClientMessageType.kModifyRow)
                {
                    var modrowresp = Converter.ByteArrayToObject<ClientModifyRowResponse>(resp.Body);

                    if (modrowresp.status_ != 0)
                    {
                        // The error is shown first, so it appears even when the row is no longer
                        // known.
                        MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(modrowresp.status_), MsgBoxType.ERROR);
                        if (!DGUpdater.ID2Rows.ContainsKey((int)modrowresp.row_id_))
                        {
                            // Skips to the next queued frame when the row ID is gone, so the
                            // ID2Rows lookups below never run for a missing key.
                            continue;
                        }
                        // Only the side named in the reply is handled: a buy failure can clear
                        // only the buy flag, and a sell failure only the sell flag.
                        if (modrowresp.side_ == Side.kBuy)
                            if (DGUpdater.ID2Rows[(int)modrowresp.row_id_].ReadyU2Buy)
                                DGUpdater.ID2Rows[(int)modrowresp.row_id_].ClickUTB();
                        if (modrowresp.side_ == Side.kSell)
                            if (DGUpdater.ID2Rows[(int)modrowresp.row_id_].ReadyU2Sell)
                                DGUpdater.ID2Rows[(int)modrowresp.row_id_].ClickUTS();
                    }
                } else if (resp.Header.message_type_ == ClientMessageType.kPlaceOrder)
                {
                    var orderresp = Converter.ByteArrayToObject<ClientPlaceOrderResponse>(resp.Body);

                    if (orderresp.status_ != 0)
                    {
                        // Place, amend and cancel replies only surface nonzero statuses; fills and
                        // state changes arrive as kOrderResponse instead.
                        MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(orderresp.status_), MsgBoxType.ERROR);
                    }
                }
                else if (resp.Header.message_type_ == ClientMessageType.kAmendOrder)
                {
                    var amendresp = Converter.ByteArrayToObject<ClientAmendOrderResponse>(resp.Body);

                    if (amendresp.status_ != 0)
                    {
                        MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(amendresp.status_), MsgBoxType.ERROR);
                    }
                }
                else if (resp.Header.message_type_ == ClientMessageType.kCancelOrder)
                {
                    var cancelresp = Converter.ByteArrayToObject<ClientCancelOrderRepsonse>(resp.Body);

                    if (cancelresp.status_ != 0)
                    {
                        MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(cancelresp.status_), MsgBoxType.ERROR);
                    }
                } else if (resp.Header.message_type_ == ClientMessageType.kEndofHistory)
                {
                    // Marks the end of the history replay; UpdateUIOrderResp only re-sorts the
                    // grids once this flag is set.
                    UI2ServerMsgSender.WarmUpComplete = true;
                } else if (resp.Header.message_type_ == ClientMessageType.kOrderResponse)
                {
                    // Execution reports go to UpdateUIOrderResp, which filters them by account.
                    UpdateUIOrderResp(Converter.ByteArrayToObject<ClientOrderResponse>(resp.Body));
                } else if (resp.Header.message_type_ == ClientMessageType.kRowStatistic)
                {
                    var statsresp = Converter.ByteArrayToObject<ClientRowStatistic>(resp.Body);
                } else if (resp.Header.message_type_ == ClientMessageType.kGeneralMessage)
                {
                    var genmesg = Converter.ByteArrayToObject<GeneralMessage>(resp.Body);

                    // General server messages are always shown as errors using their status text.
                    MsgBoxWriter.Write(ErrorMsgConverter.ReturnErrMsg(genmesg.status_), MsgBoxType.ERROR);
                }
            }



        }
        public MainForm()
        {
            // Builds the designer controls only; runtime wiring and data setup happen in
            // MainForm_Load.
            InitializeComponent();
        }
        
        /// <summary>
        /// Wraps the TCPConn constructor: any exception it throws becomes a warning and a null
        /// return, and callers treat null as "abort this attempt".
        /// </summary>
        private TCPConn ConnectTCP(string ip, int port, string connName)
        {
            try
            {
                TCPConn tcpconn = new TCPConn(ip, port, connName);

                return tcpconn;

            }
            catch (Exception)
            {
                MsgBoxWriter.Write("Unable to Connect: " + ip + " " + port.ToString() + " | VPN or Internet Issue", MsgBoxType.WARNING);
                return null;
            }

        }


        /// <summary>
        /// One-time setup before login: field defaults, static control handles, DGUpdater setup,
        /// extra event wiring, the template list and profile download.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {

            // Prefills a login ID and clears the password field.
            tbLoginID.Text = "TEST030";
            tbPWD.Text = "";
            // Setting the index raises cbSites_SelectedIndexChanged, which downloads the profiles
            // for that site.
            cbSites.SelectedIndex = 0; // Default to Site2
            cbSortMode.SelectedIndex = 0;

            this.KeyDown += MainForm_KeyDown;

            // Publishes the tab control and PP label through statics for code that has no form
            // reference.
            TControl = tbControl;
            LBPP = lbPP;
            tbControl.SelectedIndexChanged += tbControl_SelectedIndexChanged;


            WindowState = FormWindowState.Maximized;



            // Hands the display checkboxes, font size combo and filter combo to DGUpdater before
            // Init builds the views.
            DGUpdater.InitAppearance(cbDisplayIssuers, cbDisplayCurU, cbDisplayAS, cbDisplayDervSize, cbDisplayPnL,
                cbDisplayCost, cbDisplayPts, cbDisplayRowInfo, cbAlternatingColor, cbDisplayExtraInfo, cbFontStyle, cbUFilter);

            // Gives DGUpdater the five panels, the form and two controls. Handlers later read
            // DGUpdater.DGCall and DGPut, so this must run before any of them fires.
            DGUpdater.Init(pCall, pPut, pSummary, pRecords, pInfo, this, cbUFilter, cbTinySize);

            // Connect events that are missing from designer
            btnLogon.Click += btnLogin_Click;
            // These handlers are attached in code rather than in InitializeComponent.
            btnLogout.Click += btnLogout_Click;
            btnChangePWD.Click += btnChangePWD_Click;
            btnSave.Click += btnSave_Click;
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;
            tbMaxVol.TextChanged += tbMaxVol_TextChanged;
            tbSymbol.KeyDown += tbSymbol_KeyDown;
            tbControl.SelectedIndexChanged += tbControl_SelectedIndexChanged;
            cbSellValCopy.CheckedChanged += cbSellValCopy_CheckedChanged;
            FormClosing += MainForm_FormClosing;

            // Fills cbTemplate before login so a template can be picked on the login panel.
            ScanForFiles();


            // Fills UserProfile.AcctID2Profile, which btnLogin_Click uses to validate the login ID
            // locally.
            UserProfile.DownloadUserProfile(0); // Site2

        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {

        }


        private void cbSellValCopy_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when LoadTemplate sets Checked, storing back the loaded value.
            Profile.Setting.SellValCopy = cbSellValCopy.Checked;

        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Matching row IDs are collected first so RemoveRow does not change ID2Rows while it
            // is being enumerated.
            List<int> rowids = new List<int>();
            foreach (var kv in DGUpdater.ID2Rows)
                if (kv.Value.D.ToString().Equals(tbSymbol.Text)) rowids.Add(kv.Value.RowID);

            foreach (var rid in rowids)
                DGUpdater.RemoveRow(rid);
            // The box is cleared even when no row matched.
            tbSymbol.Text = "";

        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Strips backslashes, quotes, semicolons and brackets, then trims the text before
            // parsing.
            tbSymbol.Text = tbSymbol.Text.Replace("\\", "").Replace("'", "").Replace(";", "").Replace("[", "").Replace("]", "").Trim();


            try
            {

                // A non-numeric or empty entry throws here and is reported as "Failure in Adding";
                // leading zeros parse away, so "00700" becomes 700.
                int code = int.Parse(tbSymbol.Text);

                // Enforces the profile's row cap: with MaxRowCount 50 and 50 rows already shown,
                // the add is refused.
                if (DGUpdater.CurrentRows() >= Profile.MaxRowCount)
                {
                    MsgBoxWriter.Write("Beyond Max Row Count: " + DGUpdater.CurrentRows().ToString(), MsgBoxType.ERROR);
                    // This early return leaves the symbol text in the box; the other paths clear
                    // it at the end.
                    return;

                } else
                {

                    DGUpdater.AddRow(code, cbUFilter);
                }



            } catch (Exception)
            {
                MsgBoxWriter.Write("Failure in Adding: " + tbSymbol.Text, MsgBoxType.WARNING);
            }

            tbSymbol.Text = "";



        }


        /// <summary>
        /// Snapshots column order, window geometry, splitter positions, display and action flags,
        /// and all grid rows into Profile.Setting, then writes them to Config\&lt;tbTemplate
        /// text&gt;.cfg.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            
            // Entry i holds the display position of column i; LoadTemplate inverts this mapping
            // when it restores the order.
            Profile.Setting.DGCall2Index = new int[DGUpdater.DGCall.Columns.Count];

            for (var i = 0; i < DGUpdater.DGCall.Columns.Count; i++)
                Profile.Setting.DGCall2Index[i] = DGUpdater.DGCall.Columns[i].DisplayIndex;
    

            Profile.Setting.DGPut2Index = new int[DGUpdater.DGPut.Columns.Count];

            for (var i = 0; i < DGUpdater.DGPut.Columns.Count; i++)
                Profile.Setting.DGPut2Index[i] = DGUpdater.DGPut.Columns[i].DisplayIndex;

            Profile.Setting.X = this.Location.X;
            Profile.Setting.Y = this.Location.Y;
            Profile.Setting.Height = this.Height;
            Profile.Setting.Width = this.Width;

            Profile.Setting.S1 = S1.SplitterDistance;
            Profile.Setting.S2 = S2.SplitterDistance;
            Profile.Setting.S3 = S3.SplitterDistance;
            Profile.Setting.S4 = S4.SplitterDistance;

            Profile.Setting.DisplayIssuer = cbDisplayIssuers.Checked;
            Profile.Setting.DisplayCurU = cbDisplayCurU.Checked;
            Profile.Setting.DisplayAS = cbDisplayAS.Checked;
            Profile.Setting.DisplayDervSize = cbDisplayDervSize.Checked;

            Profile.Setting.DisplayPnL = cbDisplayPnL.Checked;
            Profile.Setting.DisplayCost = cbDisplayCost.Checked;
            Profile.Setting.DisplayPts = cbDisplayPts.Checked;
            Profile.Setting.SellValCopy = cbSellValCopy.Checked;

            Profile.Setting.ByPass24 = cbByPass24.Checked;
            Profile.Setting.ClickAllALS = cbClickALS.Checked;
            Profile.Setting.ResetAP = cbResetAP.Checked;
            // KeyUnLock and ColColor are stored as 1 or 0 rather than as bools.
            Profile.Setting.KeyUnLock = cbKeyUnLock.Checked ? 1 : 0;

            Profile.Setting.DisplayRowInfo = cbDisplayRowInfo.Checked;
            Profile.Setting.AlterColor = cbAlternatingColor.Checked;
            Profile.Setting.DisplayExtraInfo = cbDisplayExtraInfo.Checked;
            Profile.Setting.ColColor = cbHighBSCol.Checked ? 1 : 0;

            // A missing font size selection is saved as index 0.
            Profile.Setting.FontSizeIndex = cbFontStyle.SelectedItem == null ? 0 : cbFontStyle.SelectedIndex;
            // tbMaxVol_TextChanged resets any text that does not parse, so the box normally holds
            // an integer when this runs.
            Profile.Setting.MaxVol = int.Parse(tbMaxVol.Text);


            // Rows are rebuilt from scratch, call grid first, then put grid. Each entry has eight
            // '#'-separated fields: row ID, symbol, vol, BR, SR, BV, SV and the row's
            // RatioVolBoth, e.g. "12#700#100#5#5#200#200#0". LoadTemplate reads them back in the
            // same order.
            Profile.Setting.StoredRows = new List<string>();

            // Each row's RowID cell must be a key of DGUpdater.ID2Rows, because its RatioVolBoth
            // is read from there.
            for (int i = 0; i < DGUpdater.DGCall.Rows.Count; i++)
                Profile.Setting.StoredRows.Add(
                    DGUpdater.DGCall.Rows[i].Cells[DGPTS.RowID].Value.ToString() + "#" +
                    DGUpdater.DGCall.Rows[i].Cells[DGPTS.D].Value.ToString() + "#" +
                    DGUpdater.DGCall.Rows[i].Cells[DGPTS.Vol].Value.ToString() + "#" +
                    DGUpdater.DGCall.Rows[i].Cells[DGPTS.BR].Value.ToString() + "#" +
                    DGUpdater.DGCall.Rows[i].Cells[DGPTS.SR].Value.ToString() + "#" +
                    DGUpdater.DGCall.Rows[i].Cells[DGPTS.BV].Value.ToString() + "#" +
                    DGUpdater.DGCall.Rows[i].Cells[DGPTS.SV].Value.ToString() + "#" +
                    DGUpdater.ID2Rows[int.Parse(DGUpdater.DGCall.Rows[i].Cells[DGPTS.RowID].Value.ToString())].RatioVolBoth.ToString());

            for (int i = 0; i < DGUpdater.DGPut.Rows.Count; i++)
                Profile.Setting.StoredRows.Add(
                    DGUpdater.DGPut.Rows[i].Cells[DGPTS.RowID].Value.ToString() + "#" +
                    DGUpdater.DGPut.Rows[i].Cells[DGPTS.D].Value.ToString() + "#" +
                    DGUpdater.DGPut.Rows[i].Cells[DGPTS.Vol].Value.ToString() + "#" +
                    DGUpdater.DGPut.Rows[i].Cells[DGPTS.BR].Value.ToString() + "#" +
                    DGUpdater.DGPut.Rows[i].Cells[DGPTS.SR].Value.ToString() + "#" +
                    DGUpdater.DGPut.Rows[i].Cells[DGPTS.BV].Value.ToString() + "#" +
                    DGUpdater.DGPut.Rows[i].Cells[DGPTS.SV].Value.ToString() + "#" +
                    DGUpdater.ID2Rows[int.Parse(DGUpdater.DGPut.Rows[i].Cells[DGPTS.RowID].Value.ToString())].RatioVolBoth.ToString());


            // The file name comes from the tbTemplate text. ScanForFiles runs only in
            // MainForm_Load, so a newly named template appears in cbTemplate on the next start.
            UserProfile.SaveCustomSetting(Profile.Setting, Environment.CurrentDirectory + @"\Config\" + tbTemplate.Text + ".cfg");
            MessageBox.Show(tbTemplate.Text + ".cfg Saved", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }


        /// <summary>
        /// Applies a template to the form and the grids. A null path or a missing file falls back
        /// to a fresh CustomSetting.
        /// </summary>
        private void LoadTemplate(string filePath)
        {

            if (filePath != null && File.Exists(filePath))
                Profile.Setting = UserProfile.LoadCustomSetting(filePath);
            else
                Profile.Setting = new CustomSetting();


            // The trade volume box starts at the template's default size in thousands.
            tbTradeVol.Text = Profile.Setting.DefaultSizeK.ToString();

            // Accounts whose ID contains a fixed substring always get both trigger guards switched
            // on, whatever the template says.
            if (Profile.AcctID.Contains("4124") && Profile.Setting != null)
            {
                Profile.Setting.BTriggerGuarding = true;
                Profile.Setting.STriggerGuarding = true;

            }

            // sortedValues maps display position to column index, and it is walked in ascending
            // position. Each DisplayIndex assignment shifts the other columns, so placing them
            // from the left gives the saved order. For example, saved [2,0,1] places column 1 at
            // 0, column 2 at 1 and column 0 at 2. If two columns share a position, the later one
            // wins.
            if (Profile.Setting.DGCall2Index != null)
            {
                SortedDictionary<int, int> sortedValues = new SortedDictionary<int, int>();

                for (int i = 0; i < Profile.Setting.DGCall2Index.Length; i++)
                    sortedValues[Profile.Setting.DGCall2Index[i]] = i;

                foreach (var kv in sortedValues)
                    DGUpdater.DGCall.Columns[kv.Value].DisplayIndex = kv.Key;
            }

            if (Profile.Setting.DGPut2Index != null)
            {
                SortedDictionary<int, int> sortedValues = new SortedDictionary<int, int>();

                for (int i = 0; i < Profile.Setting.DGPut2Index.Length; i++)
                    sortedValues[Profile.Setting.DGPut2Index[i]] = i;

                foreach (var kv in sortedValues)
                    DGUpdater.DGPut.Columns[kv.Value].DisplayIndex = kv.Key;

            }



            // Geometry is restored only when a path was given. For a non-null path whose file is
            // missing, the values come from the fresh CustomSetting.
            if (filePath != null)
            {
                this.Location = new Point(Profile.Setting.X, Profile.Setting.Y);
                this.Height = Profile.Setting.Height;
                this.Width = Profile.Setting.Width;

                S1.SplitterDistance = Profile.Setting.S1;
                S2.SplitterDistance = Profile.Setting.S2;
                S3.SplitterDistance = Profile.Setting.S3;
                S4.SplitterDistance = Profile.Setting.S4;
            }


            // PnLColor is forced to 1 on every load, whatever the template holds.
            Profile.Setting.PnLColor = 1;


            // Setting Checked fires the matching CheckedChanged handlers when the value changes,
            // and they write the same value back into Profile.Setting.
            cbKeyUnLock.Checked = Profile.Setting.KeyUnLock == 1;
            cbByPass24.Checked = Profile.Setting.ByPass24;

            cbDisplayIssuers.Checked = Profile.Setting.DisplayIssuer;
            cbDisplayCurU.Checked = Profile.Setting.DisplayCurU;
            cbDisplayAS.Checked = Profile.Setting.DisplayAS;
            cbDisplayDervSize.Checked = Profile.Setting.DisplayDervSize;
            cbDisplayPnL.Checked = Profile.Setting.DisplayPnL;
            cbDisplayRowInfo.Checked = Profile.Setting.DisplayRowInfo;
            cbAlternatingColor.Checked = Profile.Setting.AlterColor;
            cbDisplayExtraInfo.Checked = Profile.Setting.DisplayExtraInfo;
            cbHighBSCol.Checked = Profile.Setting.ColColor == 1;

            cbDisplayCost.Checked = Profile.Setting.DisplayCost;
            cbDisplayPts.Checked = Profile.Setting.DisplayPts;
            cbSellValCopy.Checked = Profile.Setting.SellValCopy;

            cbByPass24.Checked = Profile.Setting.ByPass24;
            cbResetAP.Checked = Profile.Setting.ResetAP;
            cbRedLight.Checked = Profile.Setting.RejectRed == 1;

            // A ComboBox throws ArgumentOutOfRangeException for an index outside its items: 0–5
            // for font size, 0–2 for add mode and 0–8 for the sounds below.
            cbFontStyle.SelectedIndex = Profile.Setting.FontSizeIndex;
            tbMaxVol.Text = Profile.Setting.MaxVol.ToString();
            cbAddMode.SelectedIndex = Profile.Setting.AddRowMode;

            // Recreates the stored rows. Fields 2–6 are parsed as double and truncated, so "100.5"
            // becomes 100; the final field must be a plain integer.
            for (int i = 0; i < Profile.Setting.StoredRows.Count; i++)
            {
                string[] cols = Profile.Setting.StoredRows[i].Split("#".ToCharArray());
                int row = int.Parse(cols[0]);
                int symbol = int.Parse(cols[1]);
                int vol = (int)double.Parse(cols[2]);
                int br = (int)double.Parse(cols[3]);
                int sr = (int)double.Parse(cols[4]);
                int bv = (int)double.Parse(cols[5]);
                int sv = (int)double.Parse(cols[6]);

                int volboth = int.Parse(cols[7]);

                // Rows whose symbol is not in S2Info are skipped. That is why login loads the
                // metadata CSVs before calling this method.
                if (S2Info.ContainsKey(symbol))
                {
                    // Reuses the saved row ID, so later lookups in ID2Rows use that same ID. The
                    // ratios are limited to 0–99 and the values to 0–99999 through Try2SetVal.
                    DGUpdater.CreateRow(S2Info[symbol], row, -1, vol, Mode.LoadTemplate, volboth);
                    DGUpdater.ID2Rows[row].UpdateVol(vol);//force reload
                    DGUpdater.ID2Rows[row].Try2SetVal(null, br, row, DGPTS.BR, 0, 99, 0);
                    DGUpdater.ID2Rows[row].Try2SetVal(null, sr, row, DGPTS.SR, 0, 99, 0);
                    DGUpdater.ID2Rows[row].Try2SetVal(null, bv, row, DGPTS.BV, 0, 99999, 1);
                    DGUpdater.ID2Rows[row].Try2SetVal(null, sv, row, DGPTS.SV, 0, 99999, 1);
                }
            }

            // The shortcut buttons show the Keys name of each stored key, such as "P".
            btnCapSpot.Text = Profile.Setting.SpotCap.ToString();
            btnCapBid.Text = Profile.Setting.CapBid.ToString();
            btnCapAsk.Text = Profile.Setting.CapAsk.ToString();
            btnValAdd1.Text = Profile.Setting.ValAdd1.ToString();
            btnValAdd2.Text = Profile.Setting.ValAdd2.ToString();
            btnValSub1.Text = Profile.Setting.ValSub1.ToString();
            btnValSub2.Text = Profile.Setting.ValSub2.ToString();
            btnTBOn.Text = Profile.Setting.TBOn.ToString();
            btnTBOff.Text = Profile.Setting.TBOff.ToString();
            btnTSOn.Text = Profile.Setting.TSOn.ToString();
            btnTSOff.Text = Profile.Setting.TSOff.ToString();
            btnAPCap.Text = Profile.Setting.APCap.ToString();
            btnAPAdd.Text = Profile.Setting.APUp.ToString();
            btnAPSub.Text = Profile.Setting.APDn.ToString();

            // The sound combos share one list, so a stored index selects the same name in each.
            cbBuySound.SelectedIndex = Profile.Setting.BuySound;
            cbSellSound.SelectedIndex = Profile.Setting.SellSound;
            cbErrorSound.SelectedIndex = Profile.Setting.ErrorSound;


        }


        /// <summary>
        /// Keeps Profile.Setting.MaxVol in step with the box. For text that does not parse, such as
        /// "12a", the box is reset to the stored value; that reset raises this handler again, this
        /// time with a valid number.
        /// </summary>
        private void tbMaxVol_TextChanged(object sender, EventArgs e)
        {
            int newVal;

            if (tbMaxVol.Text != null && int.TryParse(tbMaxVol.Text, out newVal))
            {
                Profile.Setting.MaxVol = newVal;

            } else
            {
                tbMaxVol.Text = Profile.Setting.MaxVol.ToString();

            }
        }

        private void tbTradeVol_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press marks the trade volume as unconfirmed (✗ on pink) until btnTradeVol
            // accepts it.
            btnTradeVol.Text = "✗";
            btnTradeVol.BackColor = Color.LightPink;
        }

        /// <summary>
        /// Accepts a default size from 1 to MaxVol in thousands. With MaxVol 1000, "250" sets
        /// DefaultSizeK to 250; "0" or "1500" only shows the range warning and leaves the ✗ in
        /// place.
        /// </summary>
        private void btnTradeVol_Click(object sender, EventArgs e)
        {
            if (tbTradeVol.Text == null || string.Empty.Equals(tbTradeVol.Text)) return;

            int size;

            if (int.TryParse(tbTradeVol.Text.Trim(), out size) && size >= 1 && size <= Profile.Setting.MaxVol)
            {

                Profile.Setting.DefaultSizeK = size;

                // With "for all" checked, every row gets the new volume, except rows armed to sell
                // (ReadyU2Sell or ReadyD2Sell) whose Pts are below size * 1000. For example, size
                // 250 gives 250,000, so a selling row with 100,000 Pts keeps its old volume.
                if (cbTradeVolForAll.Checked)
                {
                    foreach (var kv in DGUpdater.ID2Rows)
                    {
                        if ((kv.Value.ReadyU2Sell || kv.Value.ReadyD2Sell) && (size * 1000) > kv.Value.Pts) continue;

                        kv.Value.UpdateVol(size);
                        // Both the row object and its visible Vol cell are updated so the two
                        // agree.
                        kv.Value.Row.Cells[DGPTS.Vol].Value = size;
                    }
                }

                btnTradeVol.Text = "✓";
                btnTradeVol.BackColor = Color.LightGreen;

            }
            else
            {
                MsgBoxWriter.Write("Not In Range 1-" + Profile.Setting.MaxVol.ToString(), MsgBoxType.WARNING);
            }

        }
        private void btnLogout_Click(object sender, EventArgs e)
        {
            // Logout is not sent from here; the connection is closed only in MainForm_FormClosing.
            MsgBoxWriter.Write("No Need to Click Logout in N Version", MsgBoxType.INFO);
        }


        /// <summary>
        /// Runs on the parser thread. Reports for other accounts are ignored, rejects and cancels
        /// are announced, and for known symbols the underlying code is added to the filter once
        /// before Pts are updated.
        /// </summary>
        private void UpdateUIOrderResp(ClientOrderResponse resp)
        {
            OrderBlock ob = OrderBlock.Parsing(resp);

            if (!ob.AcctID.Equals(Profile.AcctID)) return;

            if (ob.Status == OrderStatus.Reject) MsgBoxWriter.Write(ob.Reason + " " + ob.D.ToString(), MsgBoxType.REJECT);
            if (ob.Status == OrderStatus.Cancel) MsgBoxWriter.Write("Order Cancel: " + ob.D.ToString(), MsgBoxType.INFO);

            if (S2Info.ContainsKey(ob.D))
            {

                // Adding to the combo is marshalled with Invoke because this method runs off the
                // UI thread.
                if (S2Info.ContainsKey(ob.D) && !cbUFilter.Items.Contains(S2Info[ob.D].UCode))
                {
                    cbUFilter.Invoke((MethodInvoker)(() =>
                    {
                        cbUFilter.Items.Add(S2Info[ob.D].UCode);
                    }));
                }

                DGUpdater.UpdatePts(ob, S2Info[ob.D]);

                // Sorting is skipped during the history replay and resumes after kEndofHistory
                // sets WarmUpComplete; it runs on the UI thread through Invoke.
                if(UI2ServerMsgSender.WarmUpComplete)
                {
                    this.cbSortMode.Invoke((MethodInvoker)(() =>
                    {
                       DGUpdater.Sort(cbSortMode.SelectedIndex);
                    }));
                }

               

            }


        }

        /// <summary>
        /// Login sequence: validate locally, run any two-factor check, load metadata, connect once,
        /// send the logon, then set up the session. Each failure returns early with a message.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // If both fields are empty, they are replaced with fixed built-in values.
            if (tbLoginID.Text.Equals("") && tbPWD.Text.Equals(""))
            {
                tbLoginID.Text = "999999";
                tbPWD.Text = "<PASSWORD>";
            }

            // The ID must be a downloaded profile key, and the password must be 1–12 characters
            // long.
            if (!UserProfile.AcctID2Profile.ContainsKey(tbLoginID.Text) || tbPWD.Text.Length > 12 || tbPWD.Text.Equals(""))
            {
                MsgBoxWriter.Write("Invalid Account ID / Password", MsgBoxType.ERROR);
                return;
            }

            Profile = UserProfile.AcctID2Profile[tbLoginID.Text];

            // TwoFactor 1 uses TFAForm and 2 uses GAuthForm. The main form is disabled while the
            // loop pumps messages with DoEvents until the static IsPass becomes true. Because
            // IsPass is static, a passed check is not asked again on later clicks.
            if (Profile.TwoFactor == 1 && !TFAForm.IsPass)
            {
                this.Enabled = false;
                TFAForm form = new TFAForm();
                form.Show();

                while (!TFAForm.IsPass) Application.DoEvents();
                this.Enabled = true;

            }
            if (Profile.TwoFactor == 2 && !GAuthForm.IsPass)
            {
                this.Enabled = false;
                GAuthForm form = new GAuthForm();
                form.Show();

                while (!GAuthForm.IsPass) Application.DoEvents();
                this.Enabled = true;
            }
            

            // Both CSV files must load. The || short-circuits, so the second file is only read
            // after the first succeeds.
            if (!InfoGenerator.GenerateInfos(S2Info, Environment.CurrentDirectory + @"//Config//warrant_search_results.csv", true) ||
                    !InfoGenerator.GenerateInfos(S2Info, Environment.CurrentDirectory + @"//Config//cbbc_search_results.csv", false))
            {
                MsgBoxWriter.Write("Failure in Loading WMetaInfo / CMetaInfo", MsgBoxType.ERROR);
                return;
            }


            if (!IsReady)
            {
                // A null connection returns with IsReady still false, so the next click tries to
                // connect again.
                if ((m_sConn = ConnectTCP(Profile.IP, Profile.TriggerPort, "Trigger")) == null) return;
                IsReady = true;
                btnLogon.Enabled = false;
                btnLogout.Enabled = false;

                // The parser thread starts before the reader thread, so queued frames always have
                // a consumer.
                Thread parsingmsg = new Thread(ServerRespRecv);
                parsingmsg.Start();

                Thread.Sleep(200);

                Thread networkthreadbuy = new Thread(RecvData);
                // The reader thread gets the connection as its start argument.
                networkthreadbuy.Start(m_sConn);

                // Registers the same connection for outgoing messages.
                UI2ServerMsgSender.AddTCPConn(m_sConn);



            }

            Thread.Sleep(200);


            // A send failure re-enables the buttons but keeps the connection and threads. Because
            // IsReady is already true, the next click only resends the logon.
            if (!UI2ServerMsgSender.SendLogon(Profile.AcctID, tbPWD.Text))
            {
                MsgBoxWriter.Write("Failure in Login ( " + UI2ServerMsgSender.LastErrorMsg + "  )", MsgBoxType.INFO);

                btnLogon.Enabled = true;
                btnLogout.Enabled = true;

                //We dont close the connection, and hopefully, the log in will be ok in the 2nd time

            }
            else
            {
                MsgBoxWriter.Write("Success in Login", MsgBoxType.INFO);
                btnLogon.Enabled = false;
                btnLogout.Enabled = false;

                // The template is loaded only after S2Info is filled, so its stored rows can find
                // their symbols.
                if (cbTemplate.Items.Count != 0 && cbTemplate.SelectedItem != null)
                    LoadTemplate(Environment.CurrentDirectory + @"\Config\" + cbTemplate.SelectedItem.ToString() + ".cfg");
                else
                    LoadTemplate(null);


                // Requests the history for this account. Its replay ends with kEndofHistory.
                UI2ServerMsgSender.ReqMHistory(Profile.AcctIndex);

                this.Text = this.Text + " - " + tbLoginID.Text;
                btnLogout.Enabled = false;
                tbLoginID.Enabled = false;
                // Hiding the login panel also hides the login buttons, so this success path runs
                // only once.
                PLogin.Visible = false;
                // Starts the 500 ms refresh loop on its own thread.
                new Thread(RegularTask).Start();
                // "All" sits at filter index 0, ahead of the underlying codes that order responses
                // add.
                cbUFilter.Items.Insert(0, "All");
                cbUFilter.SelectedIndex = 0;

                DGUpdater.PaintBuySellColColor();

            }
        }




        /// <summary>
        /// Opens the modal ChangePwd dialog. If it leaves a login ID, old password and new
        /// password, the login fields are filled with the ID and old password and a login is run
        /// through btnLogon's Click handlers, which include btnLogin_Click.
        /// </summary>
        private void btnChangePWD_Click(object sender, EventArgs e)
        {
            ChangePwd newpwd = new ChangePwd();

            newpwd.ShowDialog();
            if (ChangePwd.OldPWD != null && ChangePwd.NewPWD != null && ChangePwd.LoginID != null)
            {
                tbLoginID.Text = ChangePwd.LoginID;
                tbPWD.Text = ChangePwd.OldPWD;
                btnLogon.PerformClick();
            }

        }

        /// <summary>
        /// Closes the connection and then kills the process. The reader, parser and refresh threads
        /// are foreground threads that loop forever, so without the kill they would keep the
        /// process alive.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            try
            {
                if (m_sConn != null) m_sConn.Close(true);

                MessageBox.Show("Success in Auto-Logout", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                MessageBox.Show("Failure in Auto-Logout", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

            // Kill ends the process whether or not the close succeeded.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }


        /// <summary>
        /// Before login, choosing any tab other than 0 shows a warning and switches back to tab 0.
        /// That switch raises this handler again with index 0, so it does not loop.
        /// </summary>
        private void tbControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Profile != null && Profile.Setting != null)
                TIndex = tbControl.SelectedIndex;

            else if (tbControl.SelectedIndex != 0)
            {
                MessageBox.Show("Please Login First", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbControl.SelectedIndex = 0;
            }
        }

        private void tbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            
            // Same character stripping as btnAdd_Click.
            tbSymbol.Text = tbSymbol.Text.Replace("\\", "").Replace("'", "").Replace(";", "").Replace("]", "").Replace("[", "").Trim();

            // KeyDown fires before the typed character is inserted. So with "12345" already in the
            // box, the next key adds 12345, and SuppressKeyPress drops that key. Enter adds
            // whatever is present.
            if (e.KeyCode == Keys.Return || tbSymbol.Text.Length == 5)
            {

                try
                {
                    DGUpdater.AddRow(int.Parse(tbSymbol.Text), cbUFilter);
                }
                catch
                (Exception)
                {
                    MsgBoxWriter.Write("Failure in Adding: " + tbSymbol.Text, MsgBoxType.WARNING);
                }
        
                tbSymbol.Text = "";
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

        }

        /// <summary>
        /// Refresh loop on its own thread. Every 500 ms it runs DGUpdater.RegularTask and then
        /// posts a label update with BeginInvoke, so the loop does not wait for the UI.
        /// </summary>
        private void RegularTask()
        {
            while (true)
            {
                DGUpdater.RegularTask();

                this.lbTime.BeginInvoke((MethodInvoker)(() =>
                {
                    lbTime.Text = "Time: " + DateTime.Now.ToString("HH:mm:ss");
                    lbFloating.Text = "Floating: " + DGUpdater.GetTotalUnrealPnL().ToString("N0");
                    lbTotalPnL.Text = "Total PnL: " + DGUpdater.GetTotalPnL().ToString("N0");
                    lbTotalTo.Text = "Total TO: " + DGUpdater.GetTurnover().ToString("N0");
                    
                    long currentTotalPts = DGUpdater.GetTotalPts();
                    
                    // Pts are shown in thousands with one decimal: 12,345 shows as "12.3K".
                    lbTotalPts.Text = "Total Pts: " + (currentTotalPts / 1000.0).ToString("N1") + "K";
                    
                    // Green if positive, otherwise black
                    lbTotalPts.ForeColor = currentTotalPts > 0 ? Color.Green : Color.Black;
                }));


                Thread.Sleep(500);


            }




        }

        private void cbClickALS_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the checkbox state to every row, setting both the ASL cell and the row's
            // ClickASL state.
            Logger.WriteLine("Click All ASL Checkbox Clicked");

            var b = (CheckBox)sender;

            foreach (var kv in DGUpdater.ID2Rows)
            {
                kv.Value.Row.Cells[DGPTS.ASL].Value = b.Checked;
                kv.Value.ClickASL(b.Checked);
            }
        }

        /// <summary>
        /// Lists each .cfg file in the Config folder without its extension. Any failure here, such
        /// as a missing folder, shows a warning and kills the process.
        /// </summary>
        private void ScanForFiles()
        {
            try
            {
                DirectoryInfo info = new DirectoryInfo(Environment.CurrentDirectory + "\\Config\\");
                FileInfo[] files = info.GetFiles();

                foreach (FileInfo file in files)
                {
                    if (file.Name.EndsWith(".cfg"))
                        cbTemplate.Items.Add(file.Name.Replace(".cfg", ""));

                }
            }
            catch (Exception)
            {
                MessageBox.Show("Corruption in Config File", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }


            // The first template is preselected so login loads it by default.
            if (cbTemplate.Items.Count != 0)
                cbTemplate.SelectedIndex = 0;


        }
        /// <summary>
        /// Display mode shared with other code: 0 ratio, 1 volume, 2 both, set by the three radio
        /// handlers below.
        /// </summary>
        public static int RatioVolBoth = 0;
        /// <summary>
        /// Ratio mode shows the R columns (UAskR, UBidR, BR, SR) and hides the K and V ones in both
        /// grids.
        /// </summary>
        private void rbRatio_CheckedChanged(object sender, EventArgs e)
        {
            RatioVolBoth = 0;

            //U Display
            DGUpdater.DGCall.Columns[DGPTS.UAskR].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.UBidR].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.UAskK].Visible = false;
            DGUpdater.DGCall.Columns[DGPTS.UBidK].Visible = false;

            DGUpdater.DGPut.Columns[DGPTS.UAskR].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.UBidR].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.UAskK].Visible = false;
            DGUpdater.DGPut.Columns[DGPTS.UBidK].Visible = false;

            DGUpdater.DGCall.Columns[DGPTS.BR].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.SR].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.BV].Visible = false;
            DGUpdater.DGCall.Columns[DGPTS.SV].Visible = false;

            DGUpdater.DGPut.Columns[DGPTS.BR].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.SR].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.BV].Visible = false;
            DGUpdater.DGPut.Columns[DGPTS.SV].Visible = false;



        }

        /// <summary>
        /// Volume mode is the mirror of ratio mode: the K and V columns are shown and the R columns
        /// hidden.
        /// </summary>
        private void rbVolume_CheckedChanged(object sender, EventArgs e)
        {
            
            RatioVolBoth = 1;

            //U Display
            DGUpdater.DGCall.Columns[DGPTS.UAskR].Visible = false;
            DGUpdater.DGCall.Columns[DGPTS.UBidR].Visible = false;
            DGUpdater.DGCall.Columns[DGPTS.UAskK].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.UBidK].Visible = true;

            DGUpdater.DGPut.Columns[DGPTS.UAskR].Visible = false;
            DGUpdater.DGPut.Columns[DGPTS.UBidR].Visible = false;
            DGUpdater.DGPut.Columns[DGPTS.UAskK].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.UBidK].Visible = true;

            DGUpdater.DGCall.Columns[DGPTS.BR].Visible = false;
            DGUpdater.DGCall.Columns[DGPTS.SR].Visible = false;
            DGUpdater.DGCall.Columns[DGPTS.BV].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.SV].Visible = true;

            DGUpdater.DGPut.Columns[DGPTS.BR].Visible = false;
            DGUpdater.DGPut.Columns[DGPTS.SR].Visible = false;
            DGUpdater.DGPut.Columns[DGPTS.BV].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.SV].Visible = true;





        }

        /// <summary>
        /// Both mode shows all eight columns in both grids.
        /// </summary>
        private void rbBoth_CheckedChanged(object sender, EventArgs e)
        {
            RatioVolBoth = 2;

            DGUpdater.DGCall.Columns[DGPTS.UAskR].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.UBidR].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.UAskK].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.UBidK].Visible = true;

            DGUpdater.DGPut.Columns[DGPTS.UAskR].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.UBidR].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.UAskK].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.UBidK].Visible = true;

            DGUpdater.DGCall.Columns[DGPTS.BR].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.SR].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.BV].Visible = true;
            DGUpdater.DGCall.Columns[DGPTS.SV].Visible = true;

            DGUpdater.DGPut.Columns[DGPTS.BR].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.SR].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.BV].Visible = true;
            DGUpdater.DGPut.Columns[DGPTS.SV].Visible = true;


        }



        /// <summary>
        /// The dialog starts at the designer default colour. Only OK stores the choice in
        /// Profile.Setting and recolours the button; Cancel changes nothing.
        /// </summary>
        private void btnProfitColor_Click(object sender, EventArgs e)
        {
            ColorDialog dia = new ColorDialog();
            dia.AllowFullOpen = true;
            dia.AnyColor = true;
            dia.SolidColorOnly = false;
            dia.Color = Color.PaleGreen;

            if (dia.ShowDialog() == DialogResult.OK)
            {
                Profile.Setting.ProfitColor = dia.Color;
                btnProfitColor.BackColor = dia.Color;
            }

        }

        private void btnFlatColor_Click(object sender, EventArgs e)
        {
            ColorDialog dia = new ColorDialog();
            dia.AllowFullOpen = true;
            dia.AnyColor = true;
            dia.SolidColorOnly = false;
            dia.Color = Color.Yellow;

            if (dia.ShowDialog() == DialogResult.OK)
            {
                Profile.Setting.FlatColor = dia.Color;
                btnFlatColor.BackColor = dia.Color;
            }
        }

        private void btnLossColor_Click(object sender, EventArgs e)
        {
            ColorDialog dia = new ColorDialog();
            dia.AllowFullOpen = true;
            dia.AnyColor = true;
            dia.SolidColorOnly = false;
            dia.Color = Color.Pink;

            if (dia.ShowDialog() == DialogResult.OK)
            {
                Profile.Setting.LossColor = dia.Color;
                btnLossColor.BackColor = dia.Color;
            }
        }

        private void btnBGColor_Click(object sender, EventArgs e)
        {
            ColorDialog dia = new ColorDialog();
            dia.AllowFullOpen = true;
            dia.AnyColor = true;
            dia.SolidColorOnly = false;
            dia.Color = Color.White;

            if (dia.ShowDialog() == DialogResult.OK)
            {
                Profile.Setting.BGColor = dia.Color;
                btnBGColor.BackColor = dia.Color;
            }

        }

        /// <summary>
        /// The shortcut button waiting for a key. It is set by any of the 14 shortcut buttons and
        /// cleared after the next command key.
        /// </summary>
        static Button m_keyButton = null;

        /// <summary>
        /// The first command key after a shortcut button is clicked goes to DGUpdater.ProcessCMDKey
        /// with that button. Returning false lets the key continue to normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (m_keyButton != null) { DGUpdater.ProcessCMDKey(m_keyButton, keyData); m_keyButton = null; }

            return false;
        }
        private void btnCapSpot_Click(object sender, EventArgs e)
        {
            // Blanks the button text to show it is waiting for a key.
            m_keyButton = (Button)sender;
            btnCapSpot.Text = "";

        }

        private void btnCapBid_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnCapBid.Text = "";

        }

        private void btnCapAsk_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnCapAsk.Text = "";
        }

        private void btnValAdd1_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnValAdd1.Text = "";

        }

        private void btnValAdd2_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnValAdd2.Text = "";

        }

        private void btnValSub1_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnValSub1.Text = "";

        }

        private void btnValSub2_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnValSub2.Text = "";

        }

        private void btnTBOn_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnTBOn.Text = "";

        }

        private void btnTBOff_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnTBOff.Text = "";

        }

        private void btnTSOn_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnTSOn.Text = "";

        }

        private void btnTSOff_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnTSOff.Text = "";

        }

        private void btnAPAdd_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnAPAdd.Text = "";

        }

        private void btnAPCap_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnAPCap.Text = "";

        }

        private void btnAPSub_Click(object sender, EventArgs e)
        {
            m_keyButton = (Button)sender;
            btnAPSub.Text = "";

        }

        private void cbShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            // A null PasswordChar shows the password as plain text; '*' masks it again.
            if (cbShowPassword.Checked) tbPWD.PasswordChar = '\0';
            else tbPWD.PasswordChar = '*';
        }

        private void cbResetAP_CheckedChanged(object sender, EventArgs e)
        {
            Profile.Setting.ResetAP = cbResetAP.Checked;
        }

        private void btnBuySound_Click(object sender, EventArgs e)
        {
            // Plays the sound at the selected index; with nothing selected the index is -1.
            Sound.Play(cbBuySound.SelectedIndex);
        }

        private void btnSellSound_Click(object sender, EventArgs e)
        {
            Sound.Play(cbSellSound.SelectedIndex);
        }

        private void btnErrorSound_Click(object sender, EventArgs e)
        {
            Sound.Play(cbErrorSound.SelectedIndex);

        }

        private void cbBuySound_SelectedIndexChanged(object sender, EventArgs e)
        {
            Profile.Setting.BuySound = cbBuySound.SelectedIndex;
        }

        private void cbSellSound_SelectedIndexChanged(object sender, EventArgs e)
        {
            Profile.Setting.SellSound = cbSellSound.SelectedIndex;
        }

        private void cbErrorSound_SelectedIndexChanged(object sender, EventArgs e)
        {
            Profile.Setting.ErrorSound = cbErrorSound.SelectedIndex;
        }

        /// <summary>
        /// Resets all 14 shortcuts to fixed keys, updating both the button texts and
        /// Profile.Setting so the two match.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {

            this.btnCapSpot.Text = Keys.P.ToString();
            this.btnCapBid.Text = Keys.I.ToString();
            this.btnCapAsk.Text = Keys.O.ToString();
            this.btnValAdd1.Text = Keys.Oemplus.ToString();
            this.btnValSub1.Text = Keys.OemMinus.ToString();
            this.btnValAdd2.Text = Keys.Add.ToString();
            this.btnValSub2.Text = Keys.Subtract.ToString();
            this.btnTBOn.Text = Keys.Q.ToString();
            this.btnTBOff.Text = Keys.W.ToString();
            this.btnTSOn.Text = Keys.E.ToString();
            this.btnTSOff.Text = Keys.R.ToString();
            this.btnAPCap.Text = Keys.C.ToString();
            this.btnAPAdd.Text = Keys.B.ToString();
            this.btnAPSub.Text = Keys.V.ToString();

            Profile.Setting.SpotCap = Keys.P;
            Profile.Setting.CapBid = Keys.I;
            Profile.Setting.CapAsk = Keys.O;
            Profile.Setting.ValAdd1 = Keys.Oemplus;
            Profile.Setting.ValSub1 = Keys.OemMinus;
            Profile.Setting.ValAdd2 = Keys.Add;
            Profile.Setting.ValSub2 = Keys.Subtract;
            Profile.Setting.TBOn = Keys.Q;
            Profile.Setting.TBOff = Keys.W;
            Profile.Setting.TSOn = Keys.E;
            Profile.Setting.TSOff = Keys.R;
            Profile.Setting.APCap = Keys.C;
            Profile.Setting.APUp = Keys.B;
            Profile.Setting.APDn = Keys.V;
        }

        private void cbSortMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-sorts the grids, then draws a 2-pixel divider after every fifth row (indexes 4,
            // 9, 14…) when SeperationLine is on, and no divider otherwise.
            DGUpdater.Sort(cbSortMode.SelectedIndex);

            if (DGUpdater.DGCall != null)
            {
                for (int i = 0; i < DGUpdater.DGCall.Rows.Count; i++)
                {
                    if (DGUpdater.DGCall.Rows[i].Index % 5 == 4 && Profile.Setting.SeperationLine)
                        DGUpdater.DGCall.Rows[i].DividerHeight = 2;
                    else
                        DGUpdater.DGCall.Rows[i].DividerHeight = 0;
                }
            }

            if (DGUpdater.DGPut != null)
            {
                for (int i = 0; i < DGUpdater.DGPut.Rows.Count; i++)
                {
                    if (DGUpdater.DGPut.Rows[i].Index % 5 == 4 && Profile.Setting.SeperationLine)
                        DGUpdater.DGPut.Rows[i].DividerHeight = 2;
                    else
                        DGUpdater.DGPut.Rows[i].DividerHeight = 0;
                }
            }


        }

        private void cbRedLight_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as 1 or 0, matching the RejectRed == 1 check in LoadTemplate.
            Profile.Setting.RejectRed = cbRedLight.Checked ? 1 : 0;
        }

        private void cbAddMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Profile.Setting.AddRowMode = cbAddMode.SelectedIndex;
        }

        private void cbByPass24_CheckedChanged(object sender, EventArgs e)
        {
            Profile.Setting.ByPass24 = cbByPass24.Checked;
        }

        private void pPut_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cbHighBSCol_CheckedChanged(object sender, EventArgs e)
        {
            // Repaints the buy/sell column highlight straight away, not only on the next load.
            Profile.Setting.ColColor = cbHighBSCol.Checked ? 1 : 0;
            DGUpdater.PaintBuySellColColor();
        }

        private void pCall_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cbKeyLock_CheckedChanged(object sender, EventArgs e)
        {
            Profile.Setting.KeyUnLock = cbKeyUnLock.Checked ? 1 : 0;
        }

        private void cbSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the account profiles for the chosen site index.
            UserProfile.DownloadUserProfile(cbSites.SelectedIndex);
        }


        private void cbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void rbFOK_CheckedChanged(object sender, EventArgs e)
        {
            // IsFOK is a static flag on CustomSetting, so it is shared by every settings object,
            // not held per template.
            CustomSetting.IsFOK = true;
        }

        private void rbFAK_CheckedChanged(object sender, EventArgs e)
        {
            CustomSetting.IsFOK = false;
        }

        private void btnLogon_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Calls ClickUTB, ClickUTS and ClickDTS on every row that has the matching Ready flag set.
        /// </summary>
        private void btnCloseAllLight_Click(object sender, EventArgs e)
        {
            Logger.WriteLine("Close All Light Button Clicked");

            foreach (var kv in DGUpdater.ID2Rows)
            {
                if (kv.Value.ReadyU2Buy) kv.Value.ClickUTB();
                if (kv.Value.ReadyU2Sell) kv.Value.ClickUTS();
                if (kv.Value.ReadyD2Sell) kv.Value.ClickDTS();

            }
        }

        private void btnCloseBuyLight_Click(object sender, EventArgs e)
        {
            // Buy-side version: only ClickUTB, for rows with ReadyU2Buy.
            Logger.WriteLine("Close Buy Light Button Clicked");

            foreach (var kv in DGUpdater.ID2Rows)
            {
                if (kv.Value.ReadyU2Buy) kv.Value.ClickUTB();
            }

        }

        private void btnCloseSellLight_Click(object sender, EventArgs e)
        {
            // Sell-side version: ClickUTS and ClickDTS, for rows with the matching sell flags.
            Logger.WriteLine("Close Sell Light Button Clicked");

            foreach (var kv in DGUpdater.ID2Rows)
            {
                if (kv.Value.ReadyU2Sell) kv.Value.ClickUTS();
                if (kv.Value.ReadyD2Sell) kv.Value.ClickDTS();
            }

        }

        /// <summary>
        /// Writes every order block of every order processor to Trades_&lt;yyyyMMdd&gt;.csv in the
        /// chosen folder; StreamWriter replaces an existing file of that name.
        /// </summary>
        private void btnExportTrades_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "Select Folder to Export Trades";
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    string folderPath = fbd.SelectedPath;
                    string filePath = Path.Combine(folderPath, $"Trades_{DateTime.Now:yyyyMMdd}.csv");

                    using (StreamWriter writer = new StreamWriter(filePath))
                    {
                        writer.WriteLine("Time,Symbol,Side,Price,Quantity");

                        // Iterate over all order processors
                        foreach (var kvp in DGUpdater.D2OrderProcessor)
                        {
                            OrderProcessor orderProcessor = kvp.Value;
                            // Each processor returns its orders grouped per row; the groups are
                            // flattened into one list of CSV lines.
                            var ordersDict = orderProcessor.ReturnS2OrderBlocks();

                            // Flatten the orders from all rows
                            var allOrders = ordersDict.Values.ToList();
                            var trades = new List<string>();

                            foreach (var rowOrders in allOrders)
                            {
                                foreach (var order in rowOrders)
                                {
                                    string time = order.OrderTime.ToString("yyyy-MM-dd HH:mm:ss");
                                    string symbol = order.D.ToString();
                                    // OSide 0 is written as Buy and any other value as Sell; Cost
                                    // uses three decimals, so 1.5 becomes 1.500.
                                    string side = order.OSide == 0 ? "Buy" : "Sell";
                                    string price = order.Cost.ToString("F3");
                                    string quantity = order.Shares.ToString();

                                    trades.Add($"{time},{symbol},{side},{price},{quantity}");
                                }
                            }

                            // Write the trades to the file
                            foreach (var trade in trades)
                            {
                                writer.WriteLine(trade);
                            }
                        }
                    }

                    // The using block has already closed the writer when this message appears.
                    MessageBox.Show($"Trades exported successfully to {filePath}", "Export Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
