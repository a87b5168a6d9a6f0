/*
 * Builds client request messages for the trading server and sends them through one shared static
 * TCPConn, which AddTCPConn sets. Most requests fill a default-initialised struct with a message
 * type, a fixed length and their fields, serialise it with Converter.ObjectToByteArray and send it
 * without waiting. The two auto-sell requests are pipe-delimited text strings instead. Logon,
 * logout, password change and history retrieval follow a different pattern: each clears a static
 * flag, sends, then polls that flag on the calling thread while pumping UI events, until the flag
 * turns true or a timeout passes.
 */
using System;
using System.Windows.Forms;

namespace RenviLin.N
{
    public class UI2ServerMsgSender
    {
        /// <summary>
        /// Set by AddTCPConn and shared by all senders; several methods return early while it is
        /// null.
        /// </summary>
        public static TCPConn Conn;
        public static string LastErrorMsg;
        public static string LastResp;
        /// <summary>
        /// These flags are only reset to false and polled in this class; code outside it must set
        /// them to true for the waiting methods to return true.
        /// </summary>
        public static bool LoginSuccessResp;
        public static bool LogoutSuccessResp;
        public static bool ChangePWDSuccessResp;
        public static bool WarmUpComplete;
        // ***** send msg *****
        public static void AddTCPConn(TCPConn tcpConn)
        {
            Conn = tcpConn;
        }
        /// <summary>
        /// Subscribes both codes by sending two separate requests, u first and then d.
        /// </summary>
        public static void SubRow(int acctIndex, int rowID, int u, int d)
        { if (Conn == null) return;
            ClientSubscribeSymbolRequest reqSubscribeSymbol = default(ClientSubscribeSymbolRequest);
            reqSubscribeSymbol.header_.message_type_ = ClientMessageType.kSubscribeSymbol;
            reqSubscribeSymbol.header_.message_length_ = 8;
            reqSubscribeSymbol.symbol_ = (uint)u;
            Conn.SendMsg(Converter.ObjectToByteArray(reqSubscribeSymbol));
            // Resetting to default clears every field before the second request is built, so only
            // the new symbol differs from a fresh request.
            reqSubscribeSymbol = default(ClientSubscribeSymbolRequest);
            reqSubscribeSymbol.header_.message_type_ = ClientMessageType.kSubscribeSymbol;
            reqSubscribeSymbol.header_.message_length_ = 8;
            reqSubscribeSymbol.symbol_ = (uint)d;
            Conn.SendMsg(Converter.ObjectToByteArray(reqSubscribeSymbol));
        }
        /// <summary>
        /// Booleans become protocol enums, and the k, tm and tu arguments go into the bv/sv,
        /// tbm/tsm and tbu/tsu fields respectively. Ints are cast to uint in the default unchecked
        /// context, so a price of -1 would be sent as 4294967295.
        /// </summary>
        public static void AddU2TRow(int rowID, int acctIndex, bool isLong,
            int u, int d, bool isCall, int tu, int price, int tm, int k, int vol,
            int pts, bool isFOK)
        {
            if (Conn == null) return;
            ClientAddRowRequest addRowReq = default(ClientAddRowRequest);
            addRowReq.header_.message_type_ = ClientMessageType.kAddRow;
            addRowReq.header_.message_length_ = 45;
            addRowReq.row_id_ = (uint)rowID;
            addRowReq.side_ = isLong ? Side.kBuy : Side.kSell;
            addRowReq.u_code_ = (uint)u;
            addRowReq.d_code_ = (uint)d;
            addRowReq.option_ = isCall ? Option.kCall : Option.kPut;
            addRowReq.time_in_force_ = isFOK ? TIF.kFOK : TIF.kIOC;
            // The AP flag is always sent as 0 and the 24 flag as 1, whatever the caller passes.
            addRowReq.is_ap_ = 0;
            addRowReq.is_enable_24_ = 1;
            addRowReq.price_ = (uint)price;
            addRowReq.quantity_ = (uint)vol;
            addRowReq.position_size_ = (uint)pts;
            addRowReq.value_of_bv_or_sv_ = (uint)k;
            addRowReq.value_of_tbm_or_tsm_ = (uint)tm;
            addRowReq.value_of_tbu_or_tsu_ = (uint)tu;
            Conn.SendMsg(Converter.ObjectToByteArray(addRowReq));
        }
        public static void DelU2TRow(int rowID, int acctIndex, int u, int d, bool isLong)
        {
            if (Conn == null) return;
            ClientDeleteRowRequest delRowReq = default(ClientDeleteRowRequest);
            delRowReq.header_.message_type_ = ClientMessageType.kDeleteRow;
            delRowReq.header_.message_length_ = 17;
            delRowReq.row_id_ = (uint)rowID;
            delRowReq.side_ = isLong ? Side.kBuy : Side.kSell;
            delRowReq.u_code_ = (uint)u;
            delRowReq.d_code_ = (uint)d;
            Conn.SendMsg(Converter.ObjectToByteArray(delRowReq));
        }
        public static void AddD2Sell(int acctIndex, int rowID, int d, double price, int pts)
        {
            if (Conn == null) return;
            // Auto-sell requests use the text form of SendMsg: fields are joined by '|', with the
            // request type written as its integer value. Price is formatted with N3 in the current
            // culture, so 1234.5 becomes 1,234.500 under en-US.
            string content = (int)ReqType.AddAutoSell + "|" + rowID + "|" + acctIndex + "|" + d + "|" + price.ToString("N3") + "|" + pts;
            Conn.SendMsg(content);
        }
        public static void DelD2Sell(int rowID)
        {
            if (Conn == null) return;
            // Removal sends only the row id after the type code.
            string content = (int)ReqType.DelAutoSell + "|" + rowID;
            Conn.SendMsg(content);
        }
        /// <summary>
        /// Each call changes one field: content names which field, and val gives its new value.
        /// </summary>
        public static void ChangeVal(int rowID, string acctID, int u, int d, RowField content, int val, bool isLong)
        {
            if (Conn == null) return;
            ClientModifyRowRequest modifyReq = default(ClientModifyRowRequest);
            modifyReq.header_.message_type_ = ClientMessageType.kModifyRow;
            modifyReq.header_.message_length_ = 23;
            modifyReq.row_id_ = (uint)rowID;
            modifyReq.side_ = isLong ? Side.kBuy : Side.kSell;
            modifyReq.u_code_ = (uint)u;
            modifyReq.d_code_ = (uint)d;
            modifyReq.modified_field_ = content;
            modifyReq.new_value_ = (uint)val;
            Conn.SendMsg(Converter.ObjectToByteArray(modifyReq));
        }
        public static void Order(int rowID, string acctID, int u, int d, bool isLong, int p, int q, bool isPend, bool enable24)
        {
            if (Conn == null) return;
            ClientPlaceOrderRequest orderReq = default(ClientPlaceOrderRequest);
            orderReq.header_.message_type_ = ClientMessageType.kPlaceOrder;
            orderReq.header_.message_length_ = 39;
            orderReq.row_id_ = (uint)rowID;
            orderReq.side_ = isLong ? Side.kBuy : Side.kSell;
            // Orders always go out as immediate-or-cancel, and the symbol is taken from d.
            orderReq.symbol_ = (uint)d;
            orderReq.time_in_force_ = TIF.kIOC;
            orderReq.price_ = (uint)p;
            orderReq.quantity_ = (uint)q;
            orderReq.is_enable_24_spread_ = (Byte)(enable24 ? 1 : 0);
            orderReq.login_id_ = acctID;
            Conn.SendMsg(Converter.ObjectToByteArray(orderReq));
        }
        public static bool UpdatePassword(string acctID, string newPWD)
        {
            // Resetting the flag before sending stops a true left over from an earlier change from
            // counting as this request's reply.
            if (Conn.ConnStatus == false) return false;
            ChangePWDSuccessResp = false;
            ClientChangePasswordRequest reqChangePWD = default(ClientChangePasswordRequest);
            reqChangePWD.header_.message_type_ = ClientMessageType.kChangePassword;
            reqChangePWD.header_.message_length_ = 52;
            reqChangePWD.login_id_ = acctID;
            reqChangePWD.new_password_ = newPWD;
            Conn.SendMsg(Converter.ObjectToByteArray(reqChangePWD));
            // Polls up to 20 times at 100 ms, about two seconds. DoEvents keeps the UI processing
            // messages while this blocks, and the method returns false when time runs out.
            for (int i = 0; i < 20; ++i)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                if (ChangePWDSuccessResp) return true;
            }
            return false;
        }
        public static bool SendLogon(string acctID, string pwd)
        {
            if (Conn.ConnStatus == false) return false;
            LoginSuccessResp = false;
            ClientLogonRequest reqLogon = default(ClientLogonRequest);
            reqLogon.header_.message_type_ = ClientMessageType.kLogon;
            reqLogon.header_.message_length_ = 52;
            reqLogon.login_id_ = acctID;
            reqLogon.password_ = pwd;
            Conn.SendMsg(Converter.ObjectToByteArray(reqLogon));
            // Logon gets a longer wait: 50 polls of 100 ms, about five seconds, before giving up.
            for (int i = 0; i < 50; ++i)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                if (LoginSuccessResp) return true;
            }
            return false;
        }
        public static bool SendLogout(int acctIndex)
        {
            if (Conn.ConnStatus == false) return false;
            // Logout sends only the header, with no login id, and waits up to about five seconds
            // like logon.
            LogoutSuccessResp = false;
            ClientLogoutRequest reqLogout = default(ClientLogoutRequest);
            reqLogout.header_.message_type_ = ClientMessageType.kLogout;
            reqLogout.header_.message_length_ = 4;
            Conn.SendMsg(Converter.ObjectToByteArray(reqLogout));
            for (int i = 0; i < 50; ++i)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                if (LogoutSuccessResp) return true;
            }
            return false;
        }
        public static bool ReqMHistory(int acctIndex)
        {
            if (Conn == null) return false;
            // WarmUpComplete is cleared first, then polled for about two seconds, the same pattern
            // as the password change.
            WarmUpComplete = false;
            ClientRetrieveHistoryRequest msgRetrieveHistory = default(ClientRetrieveHistoryRequest);
            msgRetrieveHistory.header_.message_type_ = ClientMessageType.kRetrieveHistory;
            msgRetrieveHistory.header_.message_length_ = 4;
            Conn.SendMsg(Converter.ObjectToByteArray(msgRetrieveHistory));
            for (int i = 0; i < 20; ++i)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                if (WarmUpComplete) return true;
            }
            return false;
        }
        public static void SendChangeDailyLossLimitReq(string acctID, int value)
        {
            // These three senders return straight after sending, without waiting for any reply.
            // Each carries the account id and a signed int value, unlike the uint values used by
            // the row requests.
            ClientChangeDailyLossLimitRequest msg = default(ClientChangeDailyLossLimitRequest);
            msg.header_.message_type_ = ClientMessageType.kChangeDailyLossLimit;
            msg.header_.message_length_ = 28;
            msg.login_id_ = acctID;
            msg.new_value_ = value;
            Conn.SendMsg(Converter.ObjectToByteArray(msg));
        }
        public static void SendChangeMaxOrderAmountReq(string acctID, int value)
        {
            ClientChangeMaxOrderAmountRequest msg = default(ClientChangeMaxOrderAmountRequest);
            msg.header_.message_type_ = ClientMessageType.kChangeMaxOrderAmount;
            msg.header_.message_length_ = 28;
            msg.login_id_ = acctID;
            msg.new_value_ = value;
            Conn.SendMsg(Converter.ObjectToByteArray(msg));
        }
        public static void SendCreditChangeReq(string acctID, int value)
        {
            // Same layout and length as the other two requests, differing only in message type.
            ClientChangeCreditRequest msg = default(ClientChangeCreditRequest);
            msg.header_.message_type_ = ClientMessageType.kChangeCredit;
            msg.header_.message_length_ = 28;
            msg.login_id_ = acctID;
            msg.new_value_ = value;
            Conn.SendMsg(Converter.ObjectToByteArray(msg));
        }
    }
}
