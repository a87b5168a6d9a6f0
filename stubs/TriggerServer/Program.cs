// STAND-IN for the trigger server that the client connects to. The real one places orders on an
// exchange and cannot be had here; this one speaks the same binary protocol on 127.0.0.1, keeps its
// accounts (accounts.csv, the only place passwords live), quotes (quotes.csv, moved by whole
// spreads), trigger rows and positions in memory for the length of its run, and fills orders
// against its own quotes. Usage: mono TriggerServer.exe [port]   (default 19030)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RenviLin.N;

namespace TriggerServerStub
{
    class Account
    {
        public string LoginID, Password;
        public int Index;
        public long Credit, PnL, DailyLossLimit, MaxOrderAmount;
        public Dictionary<uint, long> Positions = new Dictionary<uint, long>();
        public Dictionary<uint, double> Costs = new Dictionary<uint, double>();
        public List<ClientOrderResponse> History = new List<ClientOrderResponse>();
    }

    /// <summary>Prices in thousandths.</summary>
    class QuoteState
    {
        public uint Code;
        public long Bid, Ask;
        public uint BidSize, AskSize, LotSize;
        public int Offset;
    }

    class Session
    {
        public TcpClient Client;
        public NetworkStream Stream;
        public Account Account;
        public HashSet<uint> Subs = new HashSet<uint>();
        public bool Alive = true;

        public void Send(ClientMessageType type, object body)
        {
            byte[] b = body == null ? new byte[0] : Converter.ObjectToByteArray(body);
            ClientMessageHeader h = default(ClientMessageHeader);
            h.message_length_ = (ushort)(4 + b.Length);
            h.message_type_ = type;
            byte[] msg = Converter.ObjectToByteArray(h).Concat(b).ToArray();
            try { Stream.Write(msg, 0, msg.Length); }
            catch (Exception) { Alive = false; }
        }
    }

    class TriggerRow
    {
        public Session Owner;
        public ClientAddRowRequest Req;
    }

    static class Program
    {
        static readonly object s_lock = new object();
        static readonly Dictionary<string, Account> s_accounts = new Dictionary<string, Account>();
        static readonly Dictionary<uint, QuoteState> s_quotes = new Dictionary<uint, QuoteState>();
        static readonly List<Session> s_sessions = new List<Session>();
        static readonly Dictionary<string, TriggerRow> s_rows = new Dictionary<string, TriggerRow>();
        static readonly Random s_random = new Random();
        static long s_orderID = 0;

        static string[][] ReadCsv(string name)
        {
            return File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name)).Skip(1)
                .Where(l => l.Trim() != "").Select(l => l.Split(',').Select(c => c.Trim()).ToArray()).ToArray();
        }

        static long Milli(double price) { return (long)Math.Round(price * 1000); }

        static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 19030;
            foreach (var c in ReadCsv("accounts.csv"))
                s_accounts[c[0]] = new Account { LoginID = c[0], Password = c[1], Index = int.Parse(c[2]), Credit = long.Parse(c[3]), PnL = long.Parse(c[4]), DailyLossLimit = long.Parse(c[5]), MaxOrderAmount = long.Parse(c[6]) };
            foreach (var c in ReadCsv("quotes.csv"))
                s_quotes[uint.Parse(c[0])] = new QuoteState { Code = uint.Parse(c[0]), Bid = Milli(double.Parse(c[1])), Ask = Milli(double.Parse(c[2])), BidSize = uint.Parse(c[3]), AskSize = uint.Parse(c[4]), LotSize = uint.Parse(c[5]) };

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Trigger server stand-in on 127.0.0.1:" + port);
            new Thread(Ticker) { IsBackground = true }.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Session s = new Session { Client = client, Stream = client.GetStream() };
                lock (s_lock) s_sessions.Add(s);
                new Thread(() => Serve(s)) { IsBackground = true }.Start();
            }
        }

        static byte[] ReadN(Session s, int n)
        {
            byte[] buf = new byte[n];
            int read = 0;
            try
            {
                while (read < n)
                {
                    int got = s.Stream.Read(buf, read, n - read);
                    if (got <= 0) return null;
                    read += got;
                }
            }
            catch (Exception) { return null; }
            return buf;
        }

        static void Serve(Session s)
        {
            while (true)
            {
                byte[] head = ReadN(s, 4);
                if (head == null) break;
                var h = Converter.ByteArrayToObject<ClientMessageHeader>(head);
                if (h.message_length_ < 4) break;
                byte[] body = ReadN(s, h.message_length_ - 4);
                if (body == null) break;
                lock (s_lock) Handle(s, h.message_type_, head.Concat(body).ToArray());
            }
            lock (s_lock)
            {
                s.Alive = false;
                s_sessions.Remove(s);
                foreach (var key in s_rows.Where(kv => kv.Value.Owner == s).Select(kv => kv.Key).ToList()) s_rows.Remove(key);
            }
            s.Client.Close();
            Console.WriteLine("Session closed" + (s.Account != null ? ": " + s.Account.LoginID : ""));
        }

        static string RowKey(Account a, uint rowID, Side side) { return a.LoginID + "|" + rowID + "|" + side; }

        static void Handle(Session s, ClientMessageType type, byte[] msg)
        {
            Account a = s.Account;
            switch (type)
            {
                case ClientMessageType.kLogon:
                    {
                        var req = Converter.ByteArrayToObject<ClientLogonRequest>(msg);
                        var resp = default(ClientLogonResponse);
                        resp.login_id_ = req.login_id_;
                        if (!s_accounts.TryGetValue(req.login_id_ ?? "", out a)) resp.status_ = ClientMessageStatus.kInvalidLoginId;
                        else if (a.Password != req.password_) resp.status_ = ClientMessageStatus.kWrongPassword;
                        else
                        {
                            s.Account = a;
                            resp.status_ = ClientMessageStatus.kSuccess;
                            resp.account_index_ = a.Index;
                            resp.credit_amount_ = a.Credit * 1000;
                            resp.profit_and_loss_ = a.PnL * 1000;
                            resp.daily_loss_limit_ = a.DailyLossLimit * 1000;
                            resp.max_order_amount_ = a.MaxOrderAmount * 1000;
                        }
                        Console.WriteLine("Logon " + req.login_id_ + ": " + resp.status_);
                        s.Send(ClientMessageType.kLogon, resp);
                        break;
                    }
                case ClientMessageType.kLogout:
                    s.Account = null;
                    s.Send(ClientMessageType.kLogout, null);
                    break;
                case ClientMessageType.kChangePassword:
                    {
                        var req = Converter.ByteArrayToObject<ClientChangePasswordRequest>(msg);
                        var resp = default(ClientChangePasswordResponse);
                        resp.login_id_ = req.login_id_;
                        resp.new_password_ = req.new_password_;
                        if (a == null) resp.status_ = ClientMessageStatus.kNotLogon;
                        else if (a.LoginID != req.login_id_) resp.status_ = ClientMessageStatus.kPermissionDenied;
                        else { a.Password = req.new_password_; resp.status_ = ClientMessageStatus.kSuccess; }
                        s.Send(ClientMessageType.kChangePassword, resp);
                        break;
                    }
                case ClientMessageType.kSubscribeSymbol:
                    {
                        var req = Converter.ByteArrayToObject<ClientSubscribeSymbolRequest>(msg);
                        s.Subs.Add(req.symbol_);
                        if (s_quotes.ContainsKey(req.symbol_)) s.Send(ClientMessageType.kTickData, Tick(s_quotes[req.symbol_]));
                        break;
                    }
                case ClientMessageType.kRetrieveHistory:
                    if (a != null) foreach (var r in a.History) s.Send(ClientMessageType.kOrderResponse, r);
                    s.Send(ClientMessageType.kEndofHistory, null);
                    break;
                case ClientMessageType.kAddRow:
                    {
                        var req = Converter.ByteArrayToObject<ClientAddRowRequest>(msg);
                        var resp = default(ClientAddRowResponse);
                        resp.row_id_ = req.row_id_;
                        if (a == null) resp.status_ = ClientMessageStatus.kNotLogon;
                        else if (!s_quotes.ContainsKey(req.u_code_)) resp.status_ = ClientMessageStatus.KUCodeNotInList;
                        else s_rows[RowKey(a, req.row_id_, req.side_)] = new TriggerRow { Owner = s, Req = req };
                        Console.WriteLine("Add row " + req.row_id_ + " " + req.side_ + " U " + req.u_code_ + " at " + req.value_of_tbu_or_tsu_ + ": " + resp.status_);
                        s.Send(ClientMessageType.kAddRow, resp);
                        break;
                    }
                case ClientMessageType.kModifyRow:
                    {
                        var req = Converter.ByteArrayToObject<ClientModifyRowRequest>(msg);
                        var resp = default(ClientModifyRowResponse);
                        resp.row_id_ = req.row_id_; resp.side_ = req.side_; resp.u_code_ = req.u_code_; resp.d_code_ = req.d_code_;
                        resp.modified_field_ = req.modified_field_; resp.result_ = req.new_value_;
                        TriggerRow row;
                        if (a == null) resp.status_ = ClientMessageStatus.kNotLogon;
                        else if (!s_rows.TryGetValue(RowKey(a, req.row_id_, req.side_), out row)) resp.status_ = ClientMessageStatus.kRowNotFound;
                        else
                        {
                            resp.login_id_ = a.LoginID;
                            switch (req.modified_field_)
                            {
                                case RowField.kAP: row.Req.is_ap_ = (byte)req.new_value_; break;
                                case RowField.k24Spread: row.Req.is_enable_24_ = (byte)req.new_value_; break;
                                case RowField.kPrice: row.Req.price_ = req.new_value_; break;
                                case RowField.kQuantity: row.Req.quantity_ = req.new_value_; break;
                                case RowField.kPositionSize: row.Req.position_size_ = req.new_value_; break;
                                case RowField.kBvOrSv: row.Req.value_of_bv_or_sv_ = req.new_value_; break;
                                case RowField.kTbmOrTsm: row.Req.value_of_tbm_or_tsm_ = req.new_value_; break;
                                case RowField.kTbuOrTsu: row.Req.value_of_tbu_or_tsu_ = req.new_value_; break;
                                default: resp.status_ = ClientMessageStatus.kInvalidRowValue; break;
                            }
                        }
                        Console.WriteLine("Modify row " + req.row_id_ + " " + req.side_ + " " + req.modified_field_ + " " + req.new_value_ + ": " + resp.status_);
                        s.Send(ClientMessageType.kModifyRow, resp);
                        break;
                    }
                case ClientMessageType.kDeleteRow:
                    {
                        var req = Converter.ByteArrayToObject<ClientDeleteRowRequest>(msg);
                        var resp = default(ClientDeleteRowResponse);
                        resp.row_id_ = req.row_id_;
                        if (a == null) resp.status_ = ClientMessageStatus.kNotLogon;
                        else if (!s_rows.Remove(RowKey(a, req.row_id_, req.side_))) resp.status_ = ClientMessageStatus.kRowNotFound;
                        Console.WriteLine("Delete row " + req.row_id_ + " " + req.side_ + ": " + resp.status_);
                        s.Send(ClientMessageType.kDeleteRow, resp);
                        break;
                    }
                case ClientMessageType.kPlaceOrder:
                    {
                        var req = Converter.ByteArrayToObject<ClientPlaceOrderRequest>(msg);
                        if (a == null) { s.Send(ClientMessageType.kPlaceOrder, new ClientPlaceOrderResponse { status_ = ClientMessageStatus.kNotLogon, row_id_ = req.row_id_ }); break; }
                        PlaceOrder(a, s, req.row_id_, req.side_, req.symbol_, req.time_in_force_, req.price_, req.quantity_);
                        break;
                    }
                default:
                    s.Send(ClientMessageType.kGeneralMessage, new GeneralMessage { status_ = ClientMessageStatus.kUnknown });
                    break;
            }
        }

        static ClientTickData Tick(QuoteState q)
        {
            return new ClientTickData { symbol_ = q.Code, bid_price_ = q.Bid / 1000.0, ask_price_ = q.Ask / 1000.0, bid_size_ = q.BidSize, ask_size_ = q.AskSize, lot_size_ = q.LotSize };
        }

        /// <summary>
        /// IOC or FOK against the current quote of D: a buy fills at the ask when its price reaches
        /// it, up to the ask size, a sell at the bid likewise; the rest is cancelled.
        /// </summary>
        static void PlaceOrder(Account a, Session s, uint rowID, Side side, uint symbol, TIF tif, long price, long qty)
        {
            QuoteState q;
            var resp = new ClientPlaceOrderResponse { row_id_ = rowID, status_ = ClientMessageStatus.kSuccess };
            long pos = a.Positions.ContainsKey(symbol) ? a.Positions[symbol] : 0;
            long amount = price * qty / 1000;
            if (!s_quotes.TryGetValue(symbol, out q)) resp.status_ = ClientMessageStatus.KUCodeNotInList;
            else if (side == Side.kBuy && amount > a.MaxOrderAmount) resp.status_ = ClientMessageStatus.kReachMaxOrderAmount;
            else if (side == Side.kBuy && amount > a.Credit) resp.status_ = ClientMessageStatus.kNotEnoughCredit;
            else if (side != Side.kBuy && qty > pos) resp.status_ = ClientMessageStatus.kNotEnoughPositionSize;
            s.Send(ClientMessageType.kPlaceOrder, resp);
            if (resp.status_ != ClientMessageStatus.kSuccess) return;

            string orderID = "S" + (++s_orderID).ToString("D8");
            var r = new ClientOrderResponse
            {
                status_ = OrdStatus.kNew, exec_type_ = ExecType.kNew, side_ = side, client_order_id_ = (ulong)s_orderID, row_id_ = rowID, symbol_ = symbol,
                order_price_ = price, order_quantity_ = qty, leaves_quantity_ = qty, order_id_ = orderID, login_id_ = a.LoginID, reason_ = ""
            };
            Report(a, s, r);

            long fill = 0, px = side == Side.kBuy ? q.Ask : q.Bid;
            if (side == Side.kBuy && price >= q.Ask) fill = Math.Min(qty, q.AskSize);
            if (side != Side.kBuy && price <= q.Bid) fill = Math.Min(qty, q.BidSize);
            if (tif == TIF.kFOK && fill < qty) fill = 0;
            if (fill > 0)
            {
                double cost = a.Costs.ContainsKey(symbol) ? a.Costs[symbol] : 0;
                if (side == Side.kBuy)
                {
                    a.Costs[symbol] = (cost * pos + px * fill) / (pos + fill);
                    a.Positions[symbol] = pos + fill;
                    a.Credit -= px * fill / 1000;
                }
                else
                {
                    a.Positions[symbol] = pos - fill;
                    a.Credit += px * fill / 1000;
                    a.PnL += (long)((px - cost) * fill / 1000);
                }
                r.status_ = fill == qty ? OrdStatus.kFilled : OrdStatus.kPartiallyFilled;
                r.exec_type_ = ExecType.kTrade;
                r.execution_price_ = px; r.execution_quantity_ = fill; r.cumulative_quantity_ = fill; r.leaves_quantity_ = qty - fill;
                r.execution_id_ = orderID + "-1";
                Report(a, s, r);
            }
            if (fill < qty)
            {
                r.status_ = OrdStatus.kCancelled;
                r.exec_type_ = ExecType.kCancel;
                r.execution_price_ = 0; r.execution_quantity_ = 0; r.cumulative_quantity_ = fill; r.leaves_quantity_ = 0;
                r.execution_id_ = "";
                r.reason_ = tif == TIF.kFOK ? "FOK Not Filled" : "IOC Remainder Cancelled";
                Report(a, s, r);
            }
        }

        static void Report(Account a, Session s, ClientOrderResponse r)
        {
            r.time_string_ = DateTime.Now.ToString("yyyyMMdd-HH:mm:ss.fff");
            a.History.Add(r);
            foreach (var x in s_sessions.Where(x => x.Account == a && x.Alive)) x.Send(ClientMessageType.kOrderResponse, r);
            Console.WriteLine("Order " + r.order_id_ + " " + r.side_ + " " + r.symbol_ + " " + r.exec_type_ + " " + r.execution_quantity_ + "@" + r.execution_price_ + " of " + r.order_quantity_ + "@" + r.order_price_);
        }

        /// <summary>
        /// Each second every subscribed quote moves by a whole spread up, down or not at all, at
        /// most ten spreads from where it started; each 5 seconds a heartbeat.
        /// </summary>
        static void Ticker()
        {
            for (int n = 1; ; n++)
            {
                Thread.Sleep(1000);
                lock (s_lock)
                {
                    foreach (var q in s_quotes.Values)
                    {
                        if (!s_sessions.Any(x => x.Subs.Contains(q.Code))) continue;
                        int step = s_random.Next(-1, 2);
                        if (Math.Abs(q.Offset + step) > 10 || (step < 0 && q.Bid <= 1)) step = 0;
                        for (int i = 0; i < Math.Abs(step); i++)
                        {
                            q.Bid = Milli(step > 0 ? SpreadTable.ReturnNextUpPrice((int)q.Code, q.Bid / 1000.0) : SpreadTable.ReturnNextDownPrice((int)q.Code, q.Bid / 1000.0, 1));
                            q.Ask = Milli(step > 0 ? SpreadTable.ReturnNextUpPrice((int)q.Code, q.Ask / 1000.0) : SpreadTable.ReturnNextDownPrice((int)q.Code, q.Ask / 1000.0, 1));
                        }
                        q.Offset += step;
                        foreach (var x in s_sessions.Where(x => x.Subs.Contains(q.Code))) x.Send(ClientMessageType.kTickData, Tick(q));
                        Trigger(q);
                    }
                    if (n % 5 == 0) foreach (var x in s_sessions) x.Send(ClientMessageType.kHeartBeat, null);
                }
            }
        }

        /// <summary>
        /// On a tick of U: a buy row fires when a call's ask rises to T.BU or a put's bid falls to it,
        /// a sell row when a call's bid falls to T.SU or a put's ask rises to it. A fired row sends
        /// its order for D and is spent.
        /// </summary>
        static void Trigger(QuoteState u)
        {
            foreach (var kv in s_rows.Where(kv => kv.Value.Req.u_code_ == u.Code).ToList())
            {
                var req = kv.Value.Req;
                bool isCall = req.option_ == Option.kCall;
                long tu = req.value_of_tbu_or_tsu_;
                bool fire = req.side_ == Side.kBuy ? (isCall ? u.Ask >= tu : u.Bid <= tu) : (isCall ? u.Bid <= tu : u.Ask >= tu);
                if (!fire || kv.Value.Owner.Account == null) continue;
                s_rows.Remove(kv.Key);
                Console.WriteLine("Row " + req.row_id_ + " " + req.side_ + " fired on " + u.Code);
                PlaceOrder(kv.Value.Owner.Account, kv.Value.Owner, req.row_id_, req.side_, req.d_code_, req.time_in_force_, req.price_, req.quantity_);
            }
        }
    }
}
