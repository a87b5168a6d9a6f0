/*
 * Defines the byte layout of a client message protocol: enums with fixed underlying widths supply
 * status codes, message types, sides, time-in-force values and row field identifiers, and
 * sequential, one-byte-packed structs give each request and response a fixed byte image for
 * Marshal conversion. Each request struct shown begins with a ClientMessageHeader, and each
 * response struct begins with a status field. Strings are stored inline as fixed-length ByValTStr
 * fields, so every struct has a constant size. Because there is no padding, field order and field
 * types alone decide every offset, and any change to them alters the wire format.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/// <summary>
/// Stored as two bytes on the wire. kUnknown is 65535, the largest UInt16, so it stays far from the
/// contiguous codes 0 to 20.
/// </summary>
public enum ClientMessageStatus : System.UInt16
{
    kSuccess = 0,
    kWrongPassword = 1,
    kInvalidAccountIndex = 2,
    kInvalidLoginId = 3,
    kPermissionDenied = 4,
    kNotLogon = 5,
    kInvalidCreditAmount = 6,
    kInvalidMaxOrderAmount = 7,
    kInvalidDailyLossLimit = 8,
    kNotEnoughCredit = 9,
    kNotEnoughPositionSize = 10,
    kReachMaxOrderAmount = 11,
    kReachDailyLossLimit = 12,
    kCreditCheckFailure = 13,
    kReachMaxRowListSize = 14,
    kRowNotFound = 15,
    kRowMightBeSent = 16,
    kInvalidRowValue = 17,
    kAlreadyLogon = 18,
    KUCodeNotInList = 19,
    KInvalidClientOrderID = 20,
    kUnknown = UInt16.MaxValue,
};

/// <summary>
/// With Pack = 1 there is no padding, so the image is 2 (status) + 4 + 4×8 + 16 = 54 bytes.
/// Reordering or retyping a field shifts every later offset.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientLogonResponse
{
    public ClientMessageStatus status_;
    public Int32 account_index_;
    public Int64 credit_amount_;
    public Int64 profit_and_loss_;
    public Int64 daily_loss_limit_;
    public Int64 max_order_amount_;
    /// <summary>
    /// ByValTStr keeps the string inline as a fixed 16-character field with room for a terminating
    /// null, so at most 15 characters are kept and longer ids are cut off.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string login_id_;
};
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientAddRowRequest
{
    public ClientMessageHeader header_;
    public UInt32 row_id_;
    public Side side_;
    public UInt32 u_code_;
    public UInt32 d_code_;
    public Option option_;
    public TIF time_in_force_;
    /// <summary>
    /// These flags are declared as byte rather than bool because a bool field marshals as four
    /// bytes by default, which would change the packed layout.
    /// </summary>
    public byte is_ap_;
    public byte is_enable_24_;
    public UInt32 price_;
    public UInt32 quantity_;
    public UInt32 position_size_;
    public UInt32 value_of_bv_or_sv_;
    public UInt32 value_of_tbm_or_tsm_;
    public UInt32 value_of_tbu_or_tsu_;
};
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientPlaceOrderRequest
{
    public ClientMessageHeader header_;
    public UInt32 row_id_;
    public Side side_;
    public UInt32 symbol_;
    public TIF time_in_force_;
    public UInt32 price_;
    public UInt32 quantity_;
    public byte is_enable_24_spread_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string login_id_;
};
/// <summary>
/// Packed size is 2 + 4 + 1 + 4 + 4 + 2 + 4 + 16 = 37 bytes. The Side field takes one byte and the
/// RowField takes two.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientModifyRowResponse
{
    public ClientMessageStatus status_;
    public UInt32 row_id_;
    public Side side_;
    public UInt32 u_code_;
    public UInt32 d_code_;
    public RowField modified_field_;
    public UInt32 result_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string login_id_;
}

/// <summary>
/// Values are sparse (1 to 18, then 100, 200, 300, 400 and 0x0FFF, which is 4095), so code that
/// maps them cannot assume a contiguous range.
/// </summary>
public enum ClientMessageType : System.UInt16
{
    kLogon = 1,
    kLogout = 2,

    kChangePassword = 3,
    kChangeCredit = 4,

    kChangeMaxOrderAmount = 5,
    kChangeDailyLossLimit = 6,

    kShutdownBss = 7,
    kSubscribeSymbol = 8,
    kRetrieveHistory = 9,

    kAddRow = 10,
    kModifyRow = 11,
    kDeleteRow = 12,

    kPlaceOrder = 13,
    kAmendOrder = 14,
    kCancelOrder = 15,

    kMassCancel = 16,

    kEndofHistory = 17,
    KAccountInfo= 18,

    kOrderResponse = 100,
    kTickData = 200,
    kRowStatistic = 300,

    kGeneralMessage = 400,

    kHeartBeat = 0x0FFF,
    kUnknown = UInt16.MaxValue,
};
/// <summary>
/// The byte-wide values are not contiguous (0, 3, 4, 9), so no value between them is a valid
/// member.
/// </summary>
public enum TIF : byte
{
    kDay = 0,
    kIOC = 3,
    kFOK = 4,
    kAtCrossing = 9,
}
public enum Side : byte
{
    kBuy = 1,
    kSell = 2,
    kSellShort = 5,
    kUnknown = Byte.MaxValue,
};
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientLogonRequest
{
    public ClientMessageHeader header_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string login_id_;
    /// <summary>
    /// The password field holds 32 characters, twice the login id's width, and uses the same
    /// truncation rule.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string password_;
}
/// <summary>
/// Each value is the code of one ASCII character, so '0' gives 48 and 'F' gives 70. kUnknown is 0,
/// which no character member uses.
/// </summary>
public enum ExecType : byte
{
    kNew = (byte)('0'),
    kCancel = (byte)('4'),
    kAmend = (byte)('5'),
    kReject = (byte)('8'),

    kExpire = (byte)('C'),
    kTrade = (byte)('F'),

    kTradeCancel = (byte)('H'),
    kTriggeredOrActivatedBySystem = (byte)('L'),

    kCancelReject = (byte)('X'),
    kAmendReject = (byte)('Y'),

    kUnknown = (byte)(0),
};
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientChangePasswordRequest
{
    public ClientMessageHeader header_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string login_id_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string new_password_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientChangePasswordResponse
{
    public ClientMessageStatus status_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string login_id_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string new_password_;
}
/// <summary>
/// The values 1, 7 and 9 leave gaps, so the enum cannot be treated as an index.
/// </summary>
public enum MassCancelRequestType : byte
{
    kCancelOrdersForSecurity = 1,
    kCancelAllOrders = 7,
    kCancelOrdersForAMarketSegment = 9,
    kUnknown = Byte.MaxValue,
};
/// <summary>
/// Members after kAP take implicit values 1 to 7 in declaration order (k24Spread = 1 through
/// kTbuOrTsu = 7). Inserting or reordering a member renumbers every later field on the wire.
/// </summary>
public enum RowField : System.UInt16
{
    kAP = 0,
    k24Spread,
    kPrice,
    kQuantity,
    kPositionSize,
    kBvOrSv,
    kTbmOrTsm,
    kTbuOrTsu,

    kUnknown = UInt16.MaxValue,
};
/// <summary>
/// The values 0, 1, 2, 4, 8, 12 and 255 match OrderStatus in Enums.cs. The pending states 6, 10 and
/// 14 have no counterpart there.
/// </summary>
public enum OrdStatus : byte
{
    kNew = 0,
    kPartiallyFilled = 1,
    kFilled = 2,
    kCancelled = 4,
    kPendingCancel = 6,
    kRejected = 8,
    kPendingNew = 10,
    kExpired = 12,
    kPendingAmend = 14,
    kUnknown = (byte)(Byte.MaxValue),
};
/// <summary>
/// Packed size is 237 bytes: three one-byte enums, an 8-byte id, two 4-byte fields, six Int64
/// values (48 bytes) and 170 bytes of fixed-length strings.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientOrderResponse
{
    public OrdStatus status_;
    public ExecType exec_type_;
    public Side side_;
    public UInt64 client_order_id_;
    public UInt32 row_id_;
    public UInt32 symbol_;
    public Int64 order_price_;
    public Int64 order_quantity_;
    public Int64 execution_price_;
    public Int64 execution_quantity_;
    public Int64 cumulative_quantity_;
    public Int64 leaves_quantity_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
    public string order_id_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
    public string time_string_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string login_id_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
    public string execution_id_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
    public string counterparty_broker_id_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 75)]
    public string reason_;
}
public enum Option : byte
{
    kCall = 0,
    kPut = 1,
    kUnknown = Byte.MaxValue,
};
